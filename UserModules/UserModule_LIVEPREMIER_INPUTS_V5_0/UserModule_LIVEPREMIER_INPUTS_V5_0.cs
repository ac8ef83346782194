/*
 * Mirrors a range of device inputs onto controller signals and sends per-input commands back
 * through the libAnalogway interface. FunctionMain builds a CallbackRegister that pairs device
 * path templates with callbacks. Each callback reads a device input number from RESP.dataElts[0],
 * drops it unless it lies in INPUTSTART..MAXINPUTNUMBER, subtracts INPUTOFFSET to get a 1-based
 * module index, and writes the matching feedback outputs. The push and analog-change handlers go
 * the other way: they add INPUTOFFSET back to the module index and send a JSON replace operation,
 * but only while AVAILABLE_FB for that input is on. The range fields stay 0 until REFRESHINFOSFN
 * runs, and labels reported by the device are cached in INPUTLABELLIST so backup feedback can show
 * a source's label instead of its number.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_LIVEPREMIER_INPUTS_V5_0
{
    /// <summary>
    /// Holds the signal objects, the range state and the label cache for one module instance. All
    /// feedback and command arrays share one 1-based module index, so entry n in any of them stands
    /// for device input n + INPUTOFFSET.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_INPUTS_V5_0 : SplusObject
    {
        /// <summary>
        /// Static, so this single critical section object is shared by every instance of the class
        /// rather than created per module.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection(); 
/// <summary>
/// Wraps CEvent so Reset, Set and Wait return 1 or 0 instead of a bool. Every method only forwards
/// to the base class.
/// </summary>
public class __CEvent__ : CEvent
{ 
    public __CEvent__() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ){ return base.Wait( timeOutInMs ) ? 1 : 0; }
}
 
/// <summary>
/// Wraps CMutex the same way: WaitForMutex returns 1 or 0 and the other members forward to the base
/// class unchanged.
/// </summary>
public class __CMutex__ : CMutex
{ 
    public __CMutex__() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}
 
 /// <summary>
 /// Returns 1 for a null reference and 0 for anything else, giving a numeric test instead of a
 /// bool.
 /// </summary>
 public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }


        /// <summary>
        /// A structure with no fields. LogosSplusInitialize creates one, populates its attribute
        /// list and installs it as the module's NVRAM.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {

            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        }

        /// <summary>
        /// Stays null until LogosSplusInitialize assigns it, after which the same object is also
        /// held in NVRAM.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;

        /// <summary>
        /// Device input number just before this module's first input. REFRESHINFOSFN derives
        /// INPUTSTART as this plus 1, and GETMODULEINDEX and GETREALINDEX shift indexes by this
        /// value in opposite directions.
        /// </summary>
        UShortParameter INPUTOFFSET;
        /// <summary>
        /// Number of device inputs this module covers. Together with INPUTOFFSET it fixes
        /// MAXINPUTNUMBER, while every per-input signal array holds 64 entries.
        /// </summary>
        UShortParameter INPUTCOUNT;
        /// <summary>
        /// A push runs REFRESHINFOSFN, which recomputes the range from the parameters and queries
        /// every input in it.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
        /// <summary>
        /// One push handler serves all entries. It sends NONE or HDCP_1X_ONLY depending on the
        /// current HDCP_FB entry with the same index.
        /// </summary>
        InOutArray<DigitalInput> HDCPTOGGLE_CMD;
        InOutArray<DigitalInput> HDCPDEFAULT_CMD;
        InOutArray<DigitalInput> FREEZETOGGLE_CMD;
        InOutArray<DigitalInput> BACKUPENABLEAUTOMODE_CMD;
        InOutArray<DigitalInput> BACKUPENABLEMANUALMODE_CMD;
        /// <summary>
        /// Analog value per input that selects a backup slot. 0 is ignored, 1 selects NONE and any
        /// n above 1 selects slot n-1.
        /// </summary>
        InOutArray<AnalogInput> BACKUPSLOT_CMD;
        Crestron.Logos.SplusObjects.DigitalOutput BUSY;
        /// <summary>
        /// Availability per input. Every command handler refuses an input whose entry is off, and
        /// INPUTAVAILABLECALLBACK requests the input's details whenever it reports the input
        /// available.
        /// </summary>
        InOutArray<DigitalOutput> AVAILABLE_FB;
        InOutArray<DigitalOutput> SIGNALPRESENCE_FB;
        /// <summary>
        /// Set to 1 whenever the device's HDCP state text is anything other than INACTIVE, from
        /// either the plug status object or the single isHdcp property.
        /// </summary>
        InOutArray<DigitalOutput> HDCP_FB;
        InOutArray<DigitalOutput> FROZEN_FB;
        InOutArray<DigitalOutput> USEDINPROGRAM_FB;
        InOutArray<DigitalOutput> USEDINPREVIEW_FB;
        InOutArray<DigitalOutput> OUTOFCAPABILITIES_FB;
        /// <summary>
        /// Follows the backup enable property. BACKUPMODECALLBACK reads it to choose between a
        /// slot-based mode and 0.
        /// </summary>
        InOutArray<DigitalOutput> BACKUPMODEENABLED_FB;
        InOutArray<DigitalOutput> BACKUPAUTOMODEENABLED_FB;
        InOutArray<AnalogOutput> SIGNALWIDTH_FB;
        InOutArray<AnalogOutput> SIGNALHEIGHT_FB;
        /// <summary>
        /// Backup mode on the same scale BACKUPSLOT_CMD uses: 0 when backup is off, 1 when the slot
        /// is NONE, and the slot number plus 1 otherwise.
        /// </summary>
        InOutArray<AnalogOutput> BACKUPMODE_FB;
        /// <summary>
        /// Active backup source as the device reports it, in device numbering rather than module
        /// numbering.
        /// </summary>
        InOutArray<AnalogOutput> BACKUPSOURCE_FB;
        InOutArray<StringOutput> FORMAT_FB;
        InOutArray<StringOutput> LABEL_FB;
        InOutArray<StringOutput> CAPABILITIES_FB;
        /// <summary>
        /// Text of the active backup source. It holds the cached label when one exists, otherwise
        /// the raw value, and is cleared when backup is turned off.
        /// </summary>
        InOutArray<StringOutput> ACTIVESOURCE_FB;
        InOutArray<StringOutput> ERROR_TXT;
        /// <summary>
        /// Formats the two message parts behind the AnalogwayInputs prefix into a 256-character
        /// ASCII buffer and writes it only to the trace output, unlike WARN and ERR.
        /// </summary>
        private void LOG (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        {
            CrestronString logbuffer;
            logbuffer  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 129;
            MakeString ( logbuffer , "{0}: {1} {2}", "AnalogwayInputs" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 130;
            Trace( "{0}\r\n" , logbuffer  ) ; 
            
            
        }
        
    /// <summary>
    /// Same layout as LOG with a -WARN tag. It also passes the text to
    /// AnalogwayInterface.displayMessage before tracing it.
    /// </summary>
    private void WARN (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
        { 
        CrestronString logbuffer;
        logbuffer  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this ); 
        
        
        __context__.SourceCodeLine = 135;
        MakeString (  logbuffer, "{0}-WARN: {1} {2}", "AnalogwayInputs" , MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 136;
        libAnalogway . AnalogwayInterface . displayMessage (  logbuffer.ToString() ) ; 
        __context__.SourceCodeLine = 137;
        Trace( "{0}\r\n" , logbuffer  ) ; 
        
        
        }
        
    /// <summary>
    /// Same as WARN with an -ERROR tag. Every command handler calls it when the target input is
    /// unavailable, and the number in the message is the module index, not the device input number.
    /// </summary>
    private void ERR (  SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
        { 
        CrestronString logbuffer;
        logbuffer  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        __context__.SourceCodeLine = 142;
        MakeString (  logbuffer, "{0}-ERROR: {1} {2}", "AnalogwayInputs" , MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 143;
        libAnalogway . AnalogwayInterface . displayMessage (  logbuffer.ToString() ) ; 
        __context__.SourceCodeLine = 144;
        Trace( "{0}\r\n" , logbuffer  ) ; 
        
        }
        
    /// <summary>
    /// Passes the text to AnalogwayInterface.send and then calls Functions.Delay(1). Several sends
    /// in a row, such as the seven in INPUTAVAILABLECALLBACK or the loop in REFRESHINFOSFN, are
    /// therefore separated by a short pause, and the calling thread is held for that time.
    /// </summary>
    private void SENDTODEVICE (  SplusExecutionContext __context__, CrestronString TOSEND ) 
        { 
        
        libAnalogway . AnalogwayInterface . send (  TOSEND.ToString() ) ; 
        __context__.SourceCodeLine = 150;
        Functions.Delay (  (int) ( 1 ) ) ; 
        
        
    }
    
/// <summary>
/// First device input number of this module's range, INPUTOFFSET + 1. It stays 0 until
/// REFRESHINFOSFN runs.
/// </summary>
ushort INPUTSTART = 0;
/// <summary>
/// Last device input number in range, INPUTOFFSET + INPUTCOUNT. While both range fields are still
/// 0, INVALIDINDEX rejects every nonzero device index, so callbacks do nothing before the first
/// refresh.
/// </summary>
ushort MAXINPUTNUMBER = 0;
/// <summary>
/// Label cache indexed by module index. SIGNALCONTROLCALLBACK and SIGNALLABELCALLBACK fill it, and
/// ACTIVESOURCECALLBACK reads it to name a backup source.
/// </summary>
CrestronString [] INPUTLABELLIST;


/// <summary>
/// Returns 1 when a device input number falls outside INPUTSTART..MAXINPUTNUMBER, with both ends
/// inclusive. With offset 8 and count 4 the range is 9..12, so 8 and 13 give 1 and 9 through 12
/// give 0.
/// </summary>
private ushort INVALIDINDEX (  SplusExecutionContext __context__, ushort REALINPUTINDEX ) 
    { 
    
    __context__.SourceCodeLine = 155;
    return (ushort)( Functions.BoolToInt( Functions.TestForTrue  ( ( Functions.BoolToInt (REALINPUTINDEX < INPUTSTART ))  ) || Functions.TestForTrue  ( ( Functions.BoolToInt (REALINPUTINDEX > MAXINPUTNUMBER ))  ) ) ) ; 
    
    }
    
/// <summary>
/// Converts a device input number to the 1-based module index by subtracting INPUTOFFSET: with
/// offset 8, device input 10 becomes module index 2. An out-of-range number logs a warning and
/// yields 0. Every caller in this class tests INVALIDINDEX first, so that branch is not reached
/// from them.
/// </summary>
ushort GETMODULEINDEX (  SplusExecutionContext __context__, ushort REALINPUTINDEX ) 
    { 
    
    __context__.SourceCodeLine = 159;
    if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( REALINPUTINDEX ) ))  ) ) 
        { 
        __context__.SourceCodeLine = 161;
        WARN (  __context__ , "Input index is invalid:", Functions.ItoA( (int)( REALINPUTINDEX ) ) ) ; 
        __context__.SourceCodeLine = 162;
        return (ushort)( 0 ) ; 
        }
    
    __context__.SourceCodeLine = 164;
    return (ushort)( REALINPUTINDEX - INPUTOFFSET.Value ) ; 
    
    }
    
/// <summary>
/// Inverse of GETMODULEINDEX: module index 2 with offset 8 gives device input 10. There is no range
/// check; callers pass the 1-based index of the signal that fired, which runs from 1 to 64.
/// </summary>
ushort GETREALINDEX (  SplusExecutionContext __context__, ushort MODULEINDEX ) 
    { 
    
    __context__.SourceCodeLine = 168;
    return (ushort)( MODULEINDEX + INPUTOFFSET.Value ) ; 
    
    }
    
/// <summary>
/// Handles a whole plug status object in one message, as requested by REFRESHINFOSFN. A value that
/// is not an object is ignored before any index work.
/// </summary>
public void SIGNALPLUGSTATECALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    ushort temp = 0;
    
    libAnalogway.json.inputs.InputPlugStatusValue inputInfo = new libAnalogway.json.inputs.InputPlugStatusValue();
    
    try
    {
        // Sets up the execution context for a call that arrives from the library. The finally
        // block runs ObjectFinallyHandler on every exit, including the early returns below.
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 177;
        if ( Functions.TestForTrue  ( ( Functions.Not( RESP.isValueAnObject() ))  ) ) 
            { 
            __context__.SourceCodeLine = 178;
            return ; 
            }
        
        __context__.SourceCodeLine = 180;
        // dataElts[0] holds the device input number taken from the matched path. It is
        // range-checked before it is turned into a module index.
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 181;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 182;
            return ; 
            }
        
        __context__.SourceCodeLine = 183;
        INDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 184;
        // Fills inputInfo from the JSON text of the value. The props and signal members read below
        // come from this object.
        inputInfo . deserialize ( RESP.value.ToString() ) ;
        __context__.SourceCodeLine = 185;
        // Availability, presence and out-of-capability are each written only when they differ from
        // the current output value.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( AVAILABLE_FB[ INDEX ] .Value != inputInfo.value.props.uIsAvailable ))  ) ) 
            { 
            __context__.SourceCodeLine = 186;
            AVAILABLE_FB [ INDEX] .Value = (ushort) ( inputInfo.value.props.uIsAvailable ) ; 
            }
        
        __context__.SourceCodeLine = 188;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNALPRESENCE_FB[ INDEX ] .Value != inputInfo.value.signal.props.uIsValid ))  ) ) 
            { 
            __context__.SourceCodeLine = 189;
            SIGNALPRESENCE_FB [ INDEX] .Value = (ushort) ( inputInfo.value.signal.props.uIsValid ) ; 
            }
        
        __context__.SourceCodeLine = 191;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( OUTOFCAPABILITIES_FB[ INDEX ] .Value != inputInfo.value.signal.props.uOutOfCapability ))  ) ) 
            { 
            __context__.SourceCodeLine = 192;
            OUTOFCAPABILITIES_FB [ INDEX] .Value = (ushort) ( inputInfo.value.signal.props.uOutOfCapability ) ; 
            }
        
        __context__.SourceCodeLine = 194;
        // Tests the outputs just written. For an input that is unavailable or has no valid signal,
        // format, HDCP and size keep their last reported values.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INDEX ] .Value ))  ) || Functions.TestForTrue  ( ( Functions.Not( SIGNALPRESENCE_FB[ INDEX ] .Value ))  ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 195;
            return ; 
            }
        
        __context__.SourceCodeLine = 197;
        FORMAT_FB [ INDEX] .UpdateValue ( inputInfo . value . signal . props . formatName  ) ; 
        __context__.SourceCodeLine = 198;
        // HDCP_FB becomes 1 for any isHdcp text except exactly INACTIVE, and it is written without
        // the change test used above.
        HDCP_FB [ INDEX] .Value = (ushort) ( Functions.BoolToInt( inputInfo.value.signal.props.isHdcp != "INACTIVE" ) ) ; 
        __context__.SourceCodeLine = 200;
        // LowWord keeps only the low 16 bits of the width. 3840 stays 3840, while 70000 would
        // become 4464.
        temp = (ushort) ( Functions.LowWord( (uint) ( inputInfo.value.signal.props.formatWidth ) ) ) ; 
        __context__.SourceCodeLine = 201;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNALWIDTH_FB[ INDEX ] .Value != temp ))  ) ) 
            { 
            __context__.SourceCodeLine = 202;
            SIGNALWIDTH_FB [ INDEX] .Value = (ushort) ( temp ) ; 
            }
        
        __context__.SourceCodeLine = 203;
        temp = (ushort) ( Functions.LowWord( (uint) ( inputInfo.value.signal.props.formatHeight ) ) ) ; 
        __context__.SourceCodeLine = 204;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SIGNALHEIGHT_FB[ INDEX ] .Value != temp ))  ) ) 
            { 
            __context__.SourceCodeLine = 205;
            SIGNALHEIGHT_FB [ INDEX] .Value = (ushort) ( temp ) ; 
            }
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Handles the whole control object of an input. Frozen feedback is written only on a change, but
/// the label is always republished and stored in the cache at the module index.
/// </summary>
public void SIGNALCONTROLCALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    libAnalogway.json.inputs.InputControlValue inputInfo = new libAnalogway.json.inputs.InputControlValue();
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 212;
        if ( Functions.TestForTrue  ( ( Functions.Not( RESP.isValueAnObject() ))  ) ) 
            { 
            __context__.SourceCodeLine = 214;
            return ; 
            
            }
        
        __context__.SourceCodeLine = 216;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 217;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 219;
            return ; 
            
            }
        
        __context__.SourceCodeLine = 221;
        INDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 222;
        inputInfo . deserialize ( RESP.value.ToString() ) ;
        __context__.SourceCodeLine = 223;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( FROZEN_FB[ INDEX ] .Value != inputInfo.value.props.uFreeze ))  ) ) 
            { 
            __context__.SourceCodeLine = 224;
            FROZEN_FB [ INDEX] .Value = (ushort) ( inputInfo.value.props.uFreeze ) ; 
            }
        
        __context__.SourceCodeLine = 225;
        LABEL_FB [ INDEX] .UpdateValue ( inputInfo . value . props . label  ) ; 
        __context__.SourceCodeLine = 226;
        INPUTLABELLIST [ INDEX]  = (CrestronString) ( inputInfo . value . props . label . ToString ( )  ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Handles the whole status object and updates program and preview use only when they change.
/// Unlike the other two object callbacks it does not test isValueAnObject before deserializing.
/// </summary>
public void SIGNALSTATECALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    libAnalogway.json.inputs.InputStatusValue inputInfo = new libAnalogway.json.inputs.InputStatusValue();
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 232;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 233;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 234;
            return ; 
            }
        
        __context__.SourceCodeLine = 235;
        INDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 236;
        inputInfo . deserialize ( RESP.value.ToString() ) ;
        __context__.SourceCodeLine = 237;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( USEDINPROGRAM_FB[ INDEX ] .Value != inputInfo.value.props.uIsOnProgram ))  ) ) 
            { 
            __context__.SourceCodeLine = 238;
            USEDINPROGRAM_FB [ INDEX] .Value = (ushort) ( inputInfo.value.props.uIsOnProgram ) ; 
            }
        
        __context__.SourceCodeLine = 240;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( USEDINPREVIEW_FB[ INDEX ] .Value != inputInfo.value.props.uIsOnPreview ))  ) ) 
            { 
            __context__.SourceCodeLine = 241;
            USEDINPREVIEW_FB [ INDEX] .Value = (ushort) ( inputInfo.value.props.uIsOnPreview ) ; 
            }
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Single-property update. isValueTrue turns the value text into 1 or 0 for signal presence, and
/// the output is written on every message without the change test the object callback uses.
/// </summary>
public void SIGNALPRESENCECALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 249;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 250;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 251;
            return ; 
            }
        
        __context__.SourceCodeLine = 252;
        SIGNALPRESENCE_FB [ GETMODULEINDEX( __context__ , (ushort)( INDEX ) )]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Find returns the 1-based position of INACTIVE in the value, or 0 when it is absent. HDCP_FB is
/// therefore 1 only when the text does not contain INACTIVE anywhere, and a quoted "INACTIVE" still
/// counts as inactive.
/// </summary>
public void SIGNALHDCPCALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 257;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 258;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 259;
            return ; 
            }
        
        __context__.SourceCodeLine = 260;
        HDCP_FB [ GETMODULEINDEX( __context__ , (ushort)( INDEX ) )]  .Value = (ushort) ( Functions.BoolToInt( Functions.Find( "INACTIVE" , RESP.value ) == 0 ) ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Sets frozen feedback from the single freeze property. FREEZETOGGLE_CMD reads this output to
/// decide which value to send next.
/// </summary>
public void SIGNALFROZENCALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 265;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 266;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 267;
            return ; 
            }
        
        __context__.SourceCodeLine = 268;
        FROZEN_FB [ GETMODULEINDEX( __context__ , (ushort)( INDEX ) )]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Program-use feedback from the single isOnProgram property, written on every message.
/// </summary>
public void SIGNALONPROGCALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 273;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 274;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 275;
            return ; 
            }
        
        __context__.SourceCodeLine = 276;
        USEDINPROGRAM_FB [ GETMODULEINDEX( __context__ , (ushort)( INDEX ) )]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Preview-use feedback from the single isOnPreview property, written on every message.
/// </summary>
public void SIGNALONPREVCALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 281;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 282;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 283;
            return ; 
            }
        
        __context__.SourceCodeLine = 284;
        USEDINPREVIEW_FB [ GETMODULEINDEX( __context__ , (ushort)( INDEX ) )]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Atoi reads the number in the value text as the width. Unlike the plug status path, no LowWord
/// step is applied before the cast.
/// </summary>
public void SIGNALWIDTHCALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 289;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 290;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 291;
            return ; 
            }
        
        __context__.SourceCodeLine = 292;
        SIGNALWIDTH_FB [ GETMODULEINDEX( __context__ , (ushort)( INDEX ) )]  .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Height counterpart of SIGNALWIDTHCALLBACK, reading the number in the value with Atoi.
/// </summary>
public void SIGNALHEIGHTCALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 297;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 298;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 299;
            return ; 
            }
        
        __context__.SourceCodeLine = 300;
        SIGNALHEIGHT_FB [ GETMODULEINDEX( __context__ , (ushort)( INDEX ) )]  .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Extracts the label text and stores it in the cache first, then publishes it from the cache, so
/// LABEL_FB and INPUTLABELLIST hold the same text afterwards.
/// </summary>
public void SIGNALLABELCALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 305;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 306;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 307;
            return ; 
            }
        
        __context__.SourceCodeLine = 308;
        INDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 308;
        INPUTLABELLIST [ INDEX]  = (CrestronString) ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() ) . ToString ( )  ) ; 
        __context__.SourceCodeLine = 309;
        LABEL_FB [ INDEX]  . UpdateValue ( INPUTLABELLIST [ INDEX ]  ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Out-of-capability feedback from the single outOfCapability property, converted by isValueTrue.
/// </summary>
public void SIGNALOUTOFCAPABILITIESCALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 314;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 315;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 316;
            return ; 
            }
        
        __context__.SourceCodeLine = 317;
        OUTOFCAPABILITIES_FB [ GETMODULEINDEX( __context__ , (ushort)( INDEX ) )]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Drops the first and last characters of the value before publishing. Mid starts at position 2 and
/// takes the length minus 2, so the 9-character value "1080p60", quotes included, becomes 1080p60.
/// </summary>
public void SIGNALFORMATNAMECALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort LENGTH = 0;
    
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 323;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 324;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 325;
            return ; 
            }
        
        __context__.SourceCodeLine = 326;
        LENGTH = (ushort) ( Functions.Length( RESP.value ) - 2 ) ; 
        __context__.SourceCodeLine = 327;
        FORMAT_FB [ GETMODULEINDEX( __context__ , (ushort)( INDEX ) )]  . UpdateValue ( Functions.Mid( RESP.value , (int)( 2 ) , (int)( LENGTH ) ) ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Publishes the capability text found by extractValueString. The request for it comes from
/// INPUTAVAILABLECALLBACK and uses the preconfig path.
/// </summary>
public void CAPABILITIESCALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 332;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 333;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 334;
            return ; 
            }
        
        __context__.SourceCodeLine = 335;
        CAPABILITIES_FB [ GETMODULEINDEX( __context__ , (ushort)( INDEX ) )]  . UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() ) . ToString ( )  ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Serves both the backup enable template and the enableAutoSelect template. If RESP.frame contains
/// enableAutoSelect anywhere, the auto-mode output is set; otherwise the backup enable output is
/// set.
/// </summary>
public void INPUTBACKUPENABLEDANDAUTOMODEENABLEDCALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    ushort autoMode = 0;
    ushort moduleIndex = 0;
    ushort enabled = 0;
    
    CrestronString tmpCmd;
    tmpCmd  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 345;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 346;
        autoMode = (ushort) ( Functions.Find( "enableAutoSelect" , RESP.frame ) ) ; 
        __context__.SourceCodeLine = 347;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 348;
            return ; 
            }
        
        __context__.SourceCodeLine = 349;
        moduleIndex = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 350;
        // The value string is extracted first and then reduced to 1 or 0 by isValueTrue.
        enabled = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() ) . ToString ( ) ) ) ; 
        __context__.SourceCodeLine = 351;
        if ( Functions.TestForTrue  ( ( autoMode)  ) ) 
            { 
            __context__.SourceCodeLine = 353;
            BACKUPAUTOMODEENABLED_FB [ moduleIndex] .Value = (ushort) ( enabled ) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 357;
            BACKUPMODEENABLED_FB [ moduleIndex] .Value = (ushort) ( enabled ) ; 
            __context__.SourceCodeLine = 358;
            // Turning backup off forces the mode to 0 at once, without waiting for a slot report.
            if ( Functions.TestForTrue  ( ( Functions.Not( BACKUPMODEENABLED_FB[ moduleIndex ] .Value ))  ) ) 
                { 
                __context__.SourceCodeLine = 359;
                BACKUPMODE_FB [ moduleIndex] .Value = (ushort) ( 0 ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 362;
                // Backup is on but no mode is known yet, so the selected slot is requested.
                // BACKUPMODECALLBACK sets BACKUPMODE_FB when that answer arrives, and the request
                // path uses the device number INDEX, not moduleIndex.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BACKUPMODE_FB[ moduleIndex ] .Value == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 364;
                    MakeString ( tmpCmd , "DeviceObject/$input/@items/IN_{0:d}/backup/control/@props/xSelectSlot", (ushort)INDEX) ; 
                    __context__.SourceCodeLine = 365;
                    SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( tmpCmd.ToString() ) ) ; 
                    }
                
                }
            
            }
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
public void ACTIVESOURCECALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    ushort moduleIndex = 0;
    ushort source = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 375;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 376;
        // Parsed before the index check. A non-numeric value gives source 0, which is outside the
        // module's range.
        source = (ushort) ( Functions.Atoi( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() ) . ToString ( ) ) ) ; 
        __context__.SourceCodeLine = 377;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 378;
            return ; 
            }
        
        __context__.SourceCodeLine = 379;
        moduleIndex = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 380;
        // The source is written in device numbering even when it lies outside this module's range.
        BACKUPSOURCE_FB [ moduleIndex] .Value = (ushort) ( source ) ; 
        __context__.SourceCodeLine = 381;
        // The label cache is kept at module indexes, so a source outside this module's range has
        // no cached label and shows the raw value.
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( source ) ))  ) || Functions.TestForTrue  ( ( libAnalogway.uilities.StringUtils.isBlankNullOrEmpty( INPUTLABELLIST[ GETMODULEINDEX( __context__ , (ushort)( source ) ) ] . ToString ( ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 382;
            ACTIVESOURCE_FB [ moduleIndex]  . UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() ) . ToString ( )  ) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 384;
            ACTIVESOURCE_FB [ moduleIndex]  . UpdateValue ( INPUTLABELLIST [ GETMODULEINDEX( __context__ , (ushort)( source ) ) ]  ) ; 
            }
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Turns the selected slot into BACKUPMODE_FB on the scale BACKUPSLOT_CMD sends: slot text 2 gives
/// 3, and text containing NONE gives 1. When backup is off, the mode goes to 0 and the active
/// source text is cleared.
/// </summary>
public void BACKUPMODECALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    ushort moduleIndex = 0;
    
    CrestronString xSelectInput;
    xSelectInput  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 391;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 392;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 394;
            return ; 
            }
        
        __context__.SourceCodeLine = 396;
        moduleIndex = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 397;
        xSelectInput  = (CrestronString) ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() ) . ToString ( )  ) ; 
        __context__.SourceCodeLine = 398;
        // BACKUPMODEENABLED_FB is read after this Delay(50), not at the moment the message
        // arrived.
        Functions.Delay (  (int) ( 50 ) ) ; 
        __context__.SourceCodeLine = 399;
        if ( Functions.TestForTrue  ( ( BACKUPMODEENABLED_FB[ moduleIndex ] .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 401;
            // Any text containing NONE counts as no slot. Otherwise Atoi reads the slot number,
            // and 1 is added to it.
            if ( Functions.TestForTrue  ( ( Functions.Not( Functions.Find( "NONE" , xSelectInput ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 402;
                BACKUPMODE_FB [ moduleIndex] .Value = (ushort) ( 1 + Functions.Atoi( xSelectInput ) ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 404;
                BACKUPMODE_FB [ moduleIndex] .Value = (ushort) ( 1 ) ; 
                }
            
            }
        
        else 
            { 
            __context__.SourceCodeLine = 408;
            BACKUPMODE_FB [ moduleIndex] .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 409;
            ACTIVESOURCE_FB [ moduleIndex]  . UpdateValue ( ""  ) ; 
            }
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Sets availability from the isAvailable property. Each time the input is reported available, it
/// requests seven details of that input.
/// </summary>
public void INPUTAVAILABLECALLBACK ( libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INDEX = 0;
    ushort status = 0;
    
    CrestronString buffer;
    buffer  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 418;
        INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 419;
        if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( INDEX ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 420;
            return ; 
            }
        
        __context__.SourceCodeLine = 421;
        status = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
        __context__.SourceCodeLine = 422;
        AVAILABLE_FB [ GETMODULEINDEX( __context__ , (ushort)( INDEX ) )]  .Value = (ushort) ( status ) ; 
        __context__.SourceCodeLine = 423;
        // Each request uses the device number INDEX and has a path that matches a template
        // registered in FunctionMain: control, status, capability, backup enable, slot, active
        // source and auto-select, in that order. Nothing is requested for an unavailable input, so
        // its other outputs keep their last values.
        if ( Functions.TestForTrue  ( ( status)  ) ) 
            { 
            __context__.SourceCodeLine = 426;
            MakeString ( buffer , "DeviceObject/$input/@items/IN_{0:d}/control", (ushort)INDEX) ; 
            __context__.SourceCodeLine = 427;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( buffer.ToString() ) ) ; 
            __context__.SourceCodeLine = 429;
            MakeString ( buffer , "DeviceObject/$input/@items/IN_{0:d}/status", (ushort)INDEX) ; 
            __context__.SourceCodeLine = 430;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( buffer.ToString() ) ) ; 
            __context__.SourceCodeLine = 432;
            MakeString ( buffer , "DeviceObject/preconfig/inputs/current/$input/@items/IN_{0:d}/status/@props/capability", (ushort)INDEX) ; 
            __context__.SourceCodeLine = 433;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( buffer.ToString() ) ) ; 
            __context__.SourceCodeLine = 435;
            MakeString ( buffer , "DeviceObject/$input/@items/IN_{0:d}/backup/control/@props/enable", (ushort)INDEX) ; 
            __context__.SourceCodeLine = 436;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( buffer.ToString() ) ) ; 
            __context__.SourceCodeLine = 438;
            MakeString ( buffer , "DeviceObject/$input/@items/IN_{0:d}/backup/control/@props/xSelectSlot", (ushort)INDEX) ; 
            __context__.SourceCodeLine = 439;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( buffer.ToString() ) ) ; 
            __context__.SourceCodeLine = 441;
            MakeString ( buffer , "DeviceObject/$input/@items/IN_{0:d}/backup/status/@props/activeSource", (ushort)INDEX) ; 
            __context__.SourceCodeLine = 442;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( buffer.ToString() ) ) ; 
            __context__.SourceCodeLine = 444;
            MakeString ( buffer , "DeviceObject/$input/@items/IN_{0:d}/backup/control/@props/enableAutoSelect", (ushort)INDEX) ; 
            __context__.SourceCodeLine = 445;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( buffer.ToString() ) ) ; 
            }
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Recomputes the range from the parameters, then for each device input in it requests the whole
/// plug status and the isAvailable property, whose paths match the templates for
/// SIGNALPLUGSTATECALLBACK and INPUTAVAILABLECALLBACK. With offset 0 and count 4 the range is 1..4
/// and eight requests are sent; a count of 0 makes MAXINPUTNUMBER smaller than INPUTSTART, so
/// nothing is sent.
/// </summary>
private void REFRESHINFOSFN (  SplusExecutionContext __context__ ) 
    { 
    ushort i = 0;
    
    CrestronString tmpMsg;
    tmpMsg  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
    
    
    __context__.SourceCodeLine = 453;
    // The range is set before the loop, so replies to these requests already pass INVALIDINDEX.
    INPUTSTART = (ushort) ( INPUTOFFSET.Value + 1 ) ; 
    __context__.SourceCodeLine = 454;
    MAXINPUTNUMBER = (ushort) ( INPUTOFFSET.Value + INPUTCOUNT.Value ) ; 
    __context__.SourceCodeLine = 455;
    ushort __FN_FORSTART_VAL__1 = (ushort) ( INPUTSTART ) ;
    ushort __FN_FOREND_VAL__1 = (ushort)MAXINPUTNUMBER; 
    int __FN_FORSTEP_VAL__1 = (int)1; 
    // The extra i >= start test ends the loop if i wraps past 65535.
    for ( i  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (i  >= __FN_FORSTART_VAL__1) && (i  <= __FN_FOREND_VAL__1) ) : ( (i  <= __FN_FORSTART_VAL__1) && (i  >= __FN_FOREND_VAL__1) ) ; i  += (ushort)__FN_FORSTEP_VAL__1) 
        { 
        __context__.SourceCodeLine = 458;
        MakeString ( tmpMsg , "DeviceObject/$input/@items/IN_{0:d}/$plug/@items/1/status", (ushort)i) ; 
        __context__.SourceCodeLine = 459;
        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( tmpMsg.ToString() ) ) ; 
        __context__.SourceCodeLine = 460;
        MakeString ( tmpMsg , "DeviceObject/$input/@items/IN_{0:d}/$plug/@items/1/status/@props/isAvailable", (ushort)i) ; 
        __context__.SourceCodeLine = 461;
        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( tmpMsg.ToString() ) ) ; 
        __context__.SourceCodeLine = 455;
        }
    
    
    }
    
/// <summary>
/// Given to the register as retrieveInfoFn. It sets up an execution context for a call from the
/// library and runs the same refresh as a RefreshInfos push.
/// </summary>
public void REFRESHINFOSCALLBACK (  ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 466;
        REFRESHINFOSFN ( __context__ ) ; 
        
    }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Push handler for RefreshInfos. Exceptions go to ObjectCatchHandler, and the event is finished in
/// the finally block.
/// </summary>
object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
    { 
    SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
    try
    { 
        SplusExecutionContext __context__ = SplusThreadStartCode(eventArgs);
        __context__.SourceCodeLine = 472;
        REFRESHINFOSFN ( __context__ ) ; 
        
        
    }
    catch(Exception __splus_exception__){ ObjectCatchHandler(__splus_exception__); }
    finally{ ObjectFinallyHandler(eventArgs); }
    return this;
    }
    /// <summary>
    /// Sends enableHdcp DEFAULT for the pushed input. GetLastModifiedArrayIndex gives the 1-based
    /// module index, which is converted to the device number only for the path.
    /// </summary>
    object HDCPDEFAULT_CMD_OnPush_1 ( Object __EventInfo__ )
    { 
    SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
    try
    { 
        SplusExecutionContext __context__ = SplusThreadStartCode(eventArgs);
        
        ushort INDEX = 0;
        
        ushort REALINDEX = 0;
        
        CrestronString tmpCmd;
        tmpCmd  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 480;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex ( eventArgs ) ) ; 
        __context__.SourceCodeLine = 481;
        // The input is refused with an ERR message while its AVAILABLE_FB entry is off. Every
        // command handler applies the same test.
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INDEX ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 483;
            ERR (  __context__ , "-[HdcpDefault_Cmd] This input is not available: Input ", Functions.ItoA( (int)( INDEX ) ) ) ; 
            __context__.SourceCodeLine = 484;
            return this; 
            }
        
        __context__.SourceCodeLine = 486;
        REALINDEX = (ushort) ( GETREALINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 487;
        tmpCmd  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( REALINDEX ) ) + "/$plug/@items/1/control/@props/enableHdcp\", \"value\":\"DEFAULT\"}"  ) ; 
        __context__.SourceCodeLine = 488;
        SENDTODEVICE (  __context__ , tmpCmd ) ; 
        
        
    }
    catch(Exception __splus_exception__){ ObjectCatchHandler(__splus_exception__); }
    finally{ ObjectFinallyHandler(eventArgs); }
    return this;
    }
    /// <summary>
    /// Chooses the new value from HDCP_FB, not from the device: on sends NONE, off sends
    /// HDCP_1X_ONLY. The output changes only when the device reports back, so two pushes before a
    /// report send the same value.
    /// </summary>
    object HDCPTOGGLE_CMD_OnPush_2 ( Object __EventInfo__ )
    { 
    SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
    try
    { 
        SplusExecutionContext __context__ = SplusThreadStartCode(eventArgs);
        
        ushort INDEX = 0;
        
        ushort REALINDEX = 0;
        
        CrestronString tmpCmd;
        tmpCmd  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 496;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex ( eventArgs ) ) ; 
        __context__.SourceCodeLine = 497;
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INDEX ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 499;
            ERR (  __context__ , "-[HdcpToggle_Cmd] This input is not available: Input ", Functions.ItoA( (int)( INDEX ) ) ) ; 
            __context__.SourceCodeLine = 500;
            return this; 
            }
        
        __context__.SourceCodeLine = 502;
        REALINDEX = (ushort) ( GETREALINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 503;
        if ( Functions.TestForTrue  ( ( HDCP_FB[ INDEX ] .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 504;
            tmpCmd  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( REALINDEX ) ) + "/$plug/@items/1/control/@props/enableHdcp\", \"value\":\"NONE\"}"  ) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 506;
            tmpCmd  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( REALINDEX ) ) + "/$plug/@items/1/control/@props/enableHdcp\", \"value\":\"HDCP_1X_ONLY\"}"  ) ; 
            }
        
        __context__.SourceCodeLine = 507;
        SENDTODEVICE (  __context__ , tmpCmd ) ; 
        
        
    }
    catch(Exception __splus_exception__){ ObjectCatchHandler(__splus_exception__); }
    finally{ ObjectFinallyHandler(eventArgs); }
    return this;
    }
    /// <summary>
    /// Follows the HDCP toggle pattern using FROZEN_FB: when frozen it sends freeze false,
    /// otherwise true. The JSON value is a bare boolean rather than a quoted string.
    /// </summary>
    object FREEZETOGGLE_CMD_OnPush_3 ( Object __EventInfo__ )
    { 
    SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
    try
    { 
        SplusExecutionContext __context__ = SplusThreadStartCode(eventArgs);
        
        ushort INDEX = 0;
        
        ushort REALINDEX = 0;
        
        CrestronString tmpCmd;
        tmpCmd  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 515;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex ( eventArgs ) ) ; 
        __context__.SourceCodeLine = 516;
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INDEX ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 518;
            ERR (  __context__ , "-[FreezeToggle_cmd] This input is not available: Input ", Functions.ItoA( (int)( INDEX ) ) ) ; 
            __context__.SourceCodeLine = 519;
            return this; 
            }
        
        __context__.SourceCodeLine = 521;
        REALINDEX = (ushort) ( GETREALINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 522;
        if ( Functions.TestForTrue  ( ( FROZEN_FB[ INDEX ] .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 523;
            tmpCmd  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( REALINDEX ) ) + "/control/@props/freeze\", \"value\":false}"  ) ; 
            }
        
        else 
            { 
            __context__.SourceCodeLine = 525;
            tmpCmd  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( REALINDEX ) ) + "/control/@props/freeze\", \"value\":true}"  ) ; 
            }
        
        __context__.SourceCodeLine = 526;
        SENDTODEVICE (  __context__ , tmpCmd ) ; 
        
        
    }
    catch(Exception __splus_exception__){ ObjectCatchHandler(__splus_exception__); }
    finally{ ObjectFinallyHandler(eventArgs); }
    return this;
    }
    /// <summary>
    /// Sends enableAutoSelect true for the pushed input. BACKUPAUTOMODEENABLED_FB is not set here;
    /// it follows enableAutoSelect reports handled by INPUTBACKUPENABLEDANDAUTOMODEENABLEDCALLBACK.
    /// </summary>
    object BACKUPENABLEAUTOMODE_CMD_OnPush_4 ( Object __EventInfo__ )
    { 
    SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
    try
    { 
        SplusExecutionContext __context__ = SplusThreadStartCode(eventArgs);
        
        ushort INDEX = 0;
        
        ushort REALINDEX = 0;
        
        CrestronString tmpCmd;
        tmpCmd  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 534;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex ( eventArgs ) ) ; 
        __context__.SourceCodeLine = 535;
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INDEX ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 537;
            ERR (  __context__ , "-[BackupEnableAutoMode_Cmd] This input is not available: Input ", Functions.ItoA( (int)( INDEX ) ) ) ; 
            __context__.SourceCodeLine = 538;
            return this; 
            }
        
        __context__.SourceCodeLine = 540;
        REALINDEX = (ushort) ( GETREALINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 541;
        tmpCmd  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( REALINDEX ) ) + "/backup/control/@props/enableAutoSelect\", \"value\":true}"  ) ; 
        __context__.SourceCodeLine = 542;
        SENDTODEVICE (  __context__ , tmpCmd ) ; 
        
        
    }
    catch(Exception __splus_exception__){ ObjectCatchHandler(__splus_exception__); }
    finally{ ObjectFinallyHandler(eventArgs); }
    return this;
    }
    /// <summary>
    /// Sends the same enableAutoSelect replace with the value false.
    /// </summary>
    object BACKUPENABLEMANUALMODE_CMD_OnPush_5 ( Object __EventInfo__ )
    { 
    SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
    try
    { 
        SplusExecutionContext __context__ = SplusThreadStartCode(eventArgs);
        
        ushort INDEX = 0;
        
        ushort REALINDEX = 0;
        
        CrestronString tmpCmd;
        tmpCmd  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 550;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex ( eventArgs ) ) ; 
        __context__.SourceCodeLine = 551;
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INDEX ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 553;
            ERR (  __context__ , "-[BackupEnableManualMode_Cmd] This input is not available: Input ", Functions.ItoA( (int)( INDEX ) ) ) ; 
            __context__.SourceCodeLine = 554;
            return this; 
            }
        
        __context__.SourceCodeLine = 556;
        REALINDEX = (ushort) ( GETREALINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 557;
        tmpCmd  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( REALINDEX ) ) + "/backup/control/@props/enableAutoSelect\", \"value\":false}"  ) ; 
        __context__.SourceCodeLine = 558;
        SENDTODEVICE (  __context__ , tmpCmd ) ; 
        
        
    }
    catch(Exception __splus_exception__){ ObjectCatchHandler(__splus_exception__); }
    finally{ ObjectFinallyHandler(eventArgs); }
    return this;
    }
    /// <summary>
    /// Maps the analog value to a slot string and sends it as xSelectSlot. 1 gives NONE and any
    /// larger n gives n-1, so 3 selects slot 2, and BACKUPMODECALLBACK maps a reported slot back by
    /// adding 1.
    /// </summary>
    object BACKUPSLOT_CMD_OnChange_6 ( Object __EventInfo__ )
    { 
    SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
    try
    { 
        SplusExecutionContext __context__ = SplusThreadStartCode(eventArgs);
        
        ushort INDEX = 0;
        
        ushort REALINDEX = 0;
        
        CrestronString tmpCmd;
        tmpCmd  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        CrestronString slot;
        slot  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        __context__.SourceCodeLine = 567;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex ( eventArgs ) ) ; 
        __context__.SourceCodeLine = 569;
        // A value of 0 returns before the availability test, so moving back to 0 sends nothing and
        // logs nothing.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BACKUPSLOT_CMD[ INDEX ] .UshortValue == 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 570;
            return this; 
            }
        
        __context__.SourceCodeLine = 572;
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INDEX ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 574;
            ERR (  __context__ , "-[BackupSlot_Cmd] This input is not available: Input ", Functions.ItoA( (int)( INDEX ) ) ) ; 
            __context__.SourceCodeLine = 575;
            return this; 
            }
        
        __context__.SourceCodeLine = 577;
        REALINDEX = (ushort) ( GETREALINDEX( __context__ , (ushort)( INDEX ) ) ) ; 
        __context__.SourceCodeLine = 578;
        {
            int __SPLS_TMPVAR__SWTCH_1__ = ((int)BACKUPSLOT_CMD[ INDEX ] .UshortValue);
            
                { 
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(__SPLS_TMPVAR__SWTCH_1__ == 1))  ) ) 
                    { 
                    __context__.SourceCodeLine = 580;
                    slot  . UpdateValue ( "NONE"  ) ; 
                    }
                
                else 
                    {
                    // This always-true branch is the default case, taken by every value other than
                    // 1 that reaches it.
                    if ( Functions.TestForTrue  ( 1  ) ) 
                        { 
                        __context__.SourceCodeLine = 581;
                        slot  . UpdateValue ( Functions.ItoA (  (int) ( ((ushort) ( BACKUPSLOT_CMD[ INDEX ] .UshortValue )) - 1 ) )  ) ; 
                        }
                    
                    }
                
            }
            
        }
        
        __context__.SourceCodeLine = 583;
        tmpCmd  . UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( REALINDEX ) ) + "/backup/control/@props/xSelectSlot\", \"value\":\"" + slot + "\"}"  ) ; 
        __context__.SourceCodeLine = 584;
        SENDTODEVICE (  __context__ , tmpCmd ) ; 
        
        
    }
    catch(Exception __splus_exception__){ ObjectCatchHandler(__splus_exception__); }
    finally{ ObjectFinallyHandler(eventArgs); }
    return this;
    }
    
/// <summary>
/// Registers this module with the interface library. It names the register, waits for
/// initialization, clears the label cache, pairs each path template with its callback, sets the
/// refresh entry point and finally passes the register to addFunctionRegister.
/// </summary>
public override object FunctionMain (  object __obj__ )
    { 
    ushort i = 0;
    
    libAnalogway.parser.CallbackRegister prt;
prt = new libAnalogway.parser.CallbackRegister();
    
    
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        __context__.SourceCodeLine = 594;
        prt . name = "AnalogwayInputs".ToString(); 
        __context__.SourceCodeLine = 595;
        // Templates and callbacks are registered only after WaitForInitializationComplete returns.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 597;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)SIGNALHEIGHT_FB__AnalogSerialOutput__; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        // Clears cache entries 1 through 64, matching the module indexes. Entry 0 is left as
        // LogosSplusInitialize created it.
        for ( i  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (i  >= __FN_FORSTART_VAL__1) && (i  <= __FN_FOREND_VAL__1) ) : ( (i  <= __FN_FORSTART_VAL__1) && (i  >= __FN_FOREND_VAL__1) ) ; i  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 598;
            Functions.ClearBuffer ( INPUTLABELLIST [ i ] ) ; 
            __context__.SourceCodeLine = 597;
            }
        
        __context__.SourceCodeLine = 602;
        // Each addParserTemplate call is followed by the parserFn assignment for that path, and
        // the pairs are kept together in this order.
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/@props/isAvailable\"" ) ; 
        __context__.SourceCodeLine = 603;
        prt . parserFn = INPUTAVAILABLECALLBACK ;
        __context__.SourceCodeLine = 605;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/isValid\"" ) ; 
        __context__.SourceCodeLine = 606;
        prt . parserFn = SIGNALPRESENCECALLBACK ;
        __context__.SourceCodeLine = 608;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/isHdcp\"" ) ; 
        __context__.SourceCodeLine = 609;
        prt . parserFn = SIGNALHDCPCALLBACK ;
        __context__.SourceCodeLine = 611;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/control/@props/freeze\"" ) ; 
        __context__.SourceCodeLine = 612;
        prt . parserFn = SIGNALFROZENCALLBACK ;
        __context__.SourceCodeLine = 614;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/status/@props/isOnProgram\"" ) ; 
        __context__.SourceCodeLine = 615;
        prt . parserFn = SIGNALONPROGCALLBACK ;
        __context__.SourceCodeLine = 617;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/status/@props/isOnPreview\"" ) ; 
        __context__.SourceCodeLine = 618;
        prt . parserFn = SIGNALONPREVCALLBACK ;
        __context__.SourceCodeLine = 620;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/outOfCapability\"" ) ; 
        __context__.SourceCodeLine = 621;
        prt . parserFn = SIGNALOUTOFCAPABILITIESCALLBACK ;
        __context__.SourceCodeLine = 623;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/formatWidth\"" ) ; 
        __context__.SourceCodeLine = 624;
        prt . parserFn = SIGNALWIDTHCALLBACK ;
        __context__.SourceCodeLine = 626;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/formatHeight\"" ) ; 
        __context__.SourceCodeLine = 627;
        prt . parserFn = SIGNALHEIGHTCALLBACK ;
        __context__.SourceCodeLine = 629;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/control/@props/label\"" ) ; 
        __context__.SourceCodeLine = 630;
        prt . parserFn = SIGNALLABELCALLBACK ;
        __context__.SourceCodeLine = 632;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/formatName\"" ) ; 
        __context__.SourceCodeLine = 633;
        prt . parserFn = SIGNALFORMATNAMECALLBACK ;
        __context__.SourceCodeLine = 635;
        prt . addParserTemplate ( "\"DeviceObject/preconfig/inputs/current/$input/@items/_?_VAL_!_/status/@props/capability\"" ) ; 
        __context__.SourceCodeLine = 636;
        prt . parserFn = CAPABILITIESCALLBACK ;
        __context__.SourceCodeLine = 639;
        // The enable and enableAutoSelect paths share one callback, which tells them apart by the
        // frame text.
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/backup/control/@props/enable\"" ) ; 
        __context__.SourceCodeLine = 640;
        prt . parserFn = INPUTBACKUPENABLEDANDAUTOMODEENABLEDCALLBACK ;
        __context__.SourceCodeLine = 642;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/backup/control/@props/enableAutoSelect\"" ) ; 
        __context__.SourceCodeLine = 643;
        prt . parserFn = INPUTBACKUPENABLEDANDAUTOMODEENABLEDCALLBACK ;
        __context__.SourceCodeLine = 645;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/backup/control/@props/xSelectSlot\"" ) ; 
        __context__.SourceCodeLine = 646;
        prt . parserFn = BACKUPMODECALLBACK ;
        __context__.SourceCodeLine = 648;
        prt . addParserTemplate ( "\"DeviceObject/$input/@items/_?_VAL_!_/backup/status/@props/activeSource\"" ) ; 
        __context__.SourceCodeLine = 649;
        prt . parserFn = ACTIVESOURCECALLBACK ;
        __context__.SourceCodeLine = 654;
        // The three whole-object paths use addParserTemplateNoRegister, and their callbacks
        // deserialize the object value into typed classes.
        prt . addParserTemplateNoRegister ( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status\"" ) ; 
        __context__.SourceCodeLine = 655;
        prt . parserFn = SIGNALPLUGSTATECALLBACK ;
        __context__.SourceCodeLine = 657;
        prt . addParserTemplateNoRegister ( "\"DeviceObject/$input/@items/_?_VAL_!_/control\"" ) ; 
        __context__.SourceCodeLine = 658;
        prt . parserFn = SIGNALCONTROLCALLBACK ;
        __context__.SourceCodeLine = 660;
        prt . addParserTemplateNoRegister ( "\"DeviceObject/$input/@items/_?_VAL_!_/status\"" ) ; 
        __context__.SourceCodeLine = 661;
        prt . parserFn = SIGNALSTATECALLBACK ;
        __context__.SourceCodeLine = 664;
        // retrieveInfoFn is set after all templates, and the finished register is then handed to
        // the library.
        prt . retrieveInfoFn = REFRESHINFOSCALLBACK ;
        __context__.SourceCodeLine = 665;
        libAnalogway . AnalogwayInterface . addFunctionRegister ( prt ) ; 
        
        
    }
    catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
/// <summary>
/// Creates every signal object and registers it under its signal number, then attaches the input
/// handlers. Each array has entries at indexes 1..64, and entry i+1 gets base number + i, so
/// FREEZETOGGLE_CMD[1] is digital input 129 and FREEZETOGGLE_CMD[64] is 192.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // 65 entries of 32 ASCII characters each, so module indexes 1..64 can be used directly as
    // array indexes.
    INPUTLABELLIST  = new CrestronString[ 65 ];
    for( uint i = 0; i < 65; i++ )
    {
        INPUTLABELLIST [i] = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
    }
    
    REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
    m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
    
    // The constant with value 64 sets the size of this and every other per-input array.
    HDCPTOGGLE_CMD = new InOutArray<DigitalInput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        HDCPTOGGLE_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( HDCPTOGGLE_CMD__DigitalInput__ + i, HDCPTOGGLE_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( HDCPTOGGLE_CMD__DigitalInput__ + i, HDCPTOGGLE_CMD[i+1] );
    }
    
    HDCPDEFAULT_CMD = new InOutArray<DigitalInput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        HDCPDEFAULT_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( HDCPDEFAULT_CMD__DigitalInput__ + i, HDCPDEFAULT_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( HDCPDEFAULT_CMD__DigitalInput__ + i, HDCPDEFAULT_CMD[i+1] );
    }
    
    FREEZETOGGLE_CMD = new InOutArray<DigitalInput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        FREEZETOGGLE_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( FREEZETOGGLE_CMD__DigitalInput__ + i, FREEZETOGGLE_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( FREEZETOGGLE_CMD__DigitalInput__ + i, FREEZETOGGLE_CMD[i+1] );
    }
    
    BACKUPENABLEAUTOMODE_CMD = new InOutArray<DigitalInput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        BACKUPENABLEAUTOMODE_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( BACKUPENABLEAUTOMODE_CMD__DigitalInput__ + i, BACKUPENABLEAUTOMODE_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( BACKUPENABLEAUTOMODE_CMD__DigitalInput__ + i, BACKUPENABLEAUTOMODE_CMD[i+1] );
    }
    
    BACKUPENABLEMANUALMODE_CMD = new InOutArray<DigitalInput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        BACKUPENABLEMANUALMODE_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( BACKUPENABLEMANUALMODE_CMD__DigitalInput__ + i, BACKUPENABLEMANUALMODE_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( BACKUPENABLEMANUALMODE_CMD__DigitalInput__ + i, BACKUPENABLEMANUALMODE_CMD[i+1] );
    }
    
    BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
    m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
    
    AVAILABLE_FB = new InOutArray<DigitalOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        AVAILABLE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AVAILABLE_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( AVAILABLE_FB__DigitalOutput__ + i, AVAILABLE_FB[i+1] );
    }
    
    SIGNALPRESENCE_FB = new InOutArray<DigitalOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        SIGNALPRESENCE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SIGNALPRESENCE_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( SIGNALPRESENCE_FB__DigitalOutput__ + i, SIGNALPRESENCE_FB[i+1] );
    }
    
    HDCP_FB = new InOutArray<DigitalOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        HDCP_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( HDCP_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( HDCP_FB__DigitalOutput__ + i, HDCP_FB[i+1] );
    }
    
    FROZEN_FB = new InOutArray<DigitalOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        FROZEN_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( FROZEN_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( FROZEN_FB__DigitalOutput__ + i, FROZEN_FB[i+1] );
    }
    
    USEDINPROGRAM_FB = new InOutArray<DigitalOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        USEDINPROGRAM_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( USEDINPROGRAM_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( USEDINPROGRAM_FB__DigitalOutput__ + i, USEDINPROGRAM_FB[i+1] );
    }
    
    USEDINPREVIEW_FB = new InOutArray<DigitalOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        USEDINPREVIEW_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( USEDINPREVIEW_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( USEDINPREVIEW_FB__DigitalOutput__ + i, USEDINPREVIEW_FB[i+1] );
    }
    
    OUTOFCAPABILITIES_FB = new InOutArray<DigitalOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        OUTOFCAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, OUTOFCAPABILITIES_FB[i+1] );
    }
    
    BACKUPMODEENABLED_FB = new InOutArray<DigitalOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        BACKUPMODEENABLED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( BACKUPMODEENABLED_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( BACKUPMODEENABLED_FB__DigitalOutput__ + i, BACKUPMODEENABLED_FB[i+1] );
    }
    
    BACKUPAUTOMODEENABLED_FB = new InOutArray<DigitalOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        BACKUPAUTOMODEENABLED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( BACKUPAUTOMODEENABLED_FB__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( BACKUPAUTOMODEENABLED_FB__DigitalOutput__ + i, BACKUPAUTOMODEENABLED_FB[i+1] );
    }
    
    BACKUPSLOT_CMD = new InOutArray<AnalogInput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        BACKUPSLOT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( BACKUPSLOT_CMD__AnalogSerialInput__ + i, BACKUPSLOT_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( BACKUPSLOT_CMD__AnalogSerialInput__ + i, BACKUPSLOT_CMD[i+1] );
    }
    
    SIGNALWIDTH_FB = new InOutArray<AnalogOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        SIGNALWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SIGNALWIDTH_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( SIGNALWIDTH_FB__AnalogSerialOutput__ + i, SIGNALWIDTH_FB[i+1] );
    }
    
    SIGNALHEIGHT_FB = new InOutArray<AnalogOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        SIGNALHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SIGNALHEIGHT_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( SIGNALHEIGHT_FB__AnalogSerialOutput__ + i, SIGNALHEIGHT_FB[i+1] );
    }
    
    BACKUPMODE_FB = new InOutArray<AnalogOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        BACKUPMODE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( BACKUPMODE_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( BACKUPMODE_FB__AnalogSerialOutput__ + i, BACKUPMODE_FB[i+1] );
    }
    
    BACKUPSOURCE_FB = new InOutArray<AnalogOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        BACKUPSOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( BACKUPSOURCE_FB__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( BACKUPSOURCE_FB__AnalogSerialOutput__ + i, BACKUPSOURCE_FB[i+1] );
    }
    
    FORMAT_FB = new InOutArray<StringOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        FORMAT_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FORMAT_FB__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( FORMAT_FB__AnalogSerialOutput__ + i, FORMAT_FB[i+1] );
    }
    
    LABEL_FB = new InOutArray<StringOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        LABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
    }
    
    CAPABILITIES_FB = new InOutArray<StringOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        CAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( CAPABILITIES_FB__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( CAPABILITIES_FB__AnalogSerialOutput__ + i, CAPABILITIES_FB[i+1] );
    }
    
    ACTIVESOURCE_FB = new InOutArray<StringOutput>( SIGNALHEIGHT_FB__AnalogSerialOutput__, this );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
    {
        ACTIVESOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ACTIVESOURCE_FB__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( ACTIVESOURCE_FB__AnalogSerialOutput__ + i, ACTIVESOURCE_FB[i+1] );
    }
    
    // ERROR_TXT has a single entry, numbered after all the per-input string blocks.
    ERROR_TXT = new InOutArray<StringOutput>( 1, this );
    for( uint i = 0; i < 1; i++ )
    {
        ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
    }
    
    // Parameters are read through Value in GETMODULEINDEX, GETREALINDEX and REFRESHINFOSFN.
    INPUTOFFSET = new UShortParameter( INPUTOFFSET__Parameter__, this );
    m_ParameterList.Add( INPUTOFFSET__Parameter__, INPUTOFFSET );
    
    INPUTCOUNT = new UShortParameter( INPUTCOUNT__Parameter__, this );
    m_ParameterList.Add( INPUTCOUNT__Parameter__, INPUTCOUNT );
    
    
    // One handler serves all 64 entries of an array and finds which one fired through
    // GetLastModifiedArrayIndex.
    REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
        HDCPDEFAULT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( HDCPDEFAULT_CMD_OnPush_1, false ) );
        
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
        HDCPTOGGLE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( HDCPTOGGLE_CMD_OnPush_2, false ) );
        
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
        FREEZETOGGLE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( FREEZETOGGLE_CMD_OnPush_3, false ) );
        
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
        BACKUPENABLEAUTOMODE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( BACKUPENABLEAUTOMODE_CMD_OnPush_4, false ) );
        
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
        BACKUPENABLEMANUALMODE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( BACKUPENABLEMANUALMODE_CMD_OnPush_5, false ) );
        
    for( uint i = 0; i < SIGNALHEIGHT_FB__AnalogSerialOutput__; i++ )
        BACKUPSLOT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( BACKUPSLOT_CMD_OnChange_6, false ) );
        
    
    // The NVRAM structure is populated and installed only after every signal exists.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Empty; all setup happens in LogosSplusInitialize and FunctionMain.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference id and encoding straight to the base class.
/// </summary>
public UserModuleClass_LIVEPREMIER_INPUTS_V5_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) 
{
}

/// <summary>
/// Parameter and signal numbers. An array's base number plus its index minus 1 gives the number of
/// one signal in it.
/// </summary>
const uint INPUTOFFSET__Parameter__ = 10;
const uint INPUTCOUNT__Parameter__ = 11;
const uint REFRESHINFOS__DigitalInput__ = 0;
/// <summary>
/// Digital inputs: RefreshInfos is 0, and each command array takes a block of 64 starting at 1, 65,
/// 129, 193 and 257.
/// </summary>
const uint HDCPTOGGLE_CMD__DigitalInput__ = 1;
const uint HDCPDEFAULT_CMD__DigitalInput__ = 65;
const uint FREEZETOGGLE_CMD__DigitalInput__ = 129;
const uint BACKUPENABLEAUTOMODE_CMD__DigitalInput__ = 193;
const uint BACKUPENABLEMANUALMODE_CMD__DigitalInput__ = 257;
const uint BACKUPSLOT_CMD__AnalogSerialInput__ = 0;
const uint BUSY__DigitalOutput__ = 0;
/// <summary>
/// Digital outputs: Busy is 0, and the nine feedback arrays take blocks of 64 starting at 1 and
/// ending with the block at 513.
/// </summary>
const uint AVAILABLE_FB__DigitalOutput__ = 1;
const uint SIGNALPRESENCE_FB__DigitalOutput__ = 65;
const uint HDCP_FB__DigitalOutput__ = 129;
const uint FROZEN_FB__DigitalOutput__ = 193;
const uint USEDINPROGRAM_FB__DigitalOutput__ = 257;
const uint USEDINPREVIEW_FB__DigitalOutput__ = 321;
const uint OUTOFCAPABILITIES_FB__DigitalOutput__ = 385;
const uint BACKUPMODEENABLED_FB__DigitalOutput__ = 449;
const uint BACKUPAUTOMODEENABLED_FB__DigitalOutput__ = 513;
/// <summary>
/// Analog and string outputs share one numbering. Analog blocks start at 0, 64, 128 and 192, string
/// blocks at 256 through 448, and ERROR_TXT is at 512.
/// </summary>
const uint SIGNALWIDTH_FB__AnalogSerialOutput__ = 0;
const uint SIGNALHEIGHT_FB__AnalogSerialOutput__ = 64;
const uint BACKUPMODE_FB__AnalogSerialOutput__ = 128;
const uint BACKUPSOURCE_FB__AnalogSerialOutput__ = 192;
const uint FORMAT_FB__AnalogSerialOutput__ = 256;
const uint LABEL_FB__AnalogSerialOutput__ = 320;
const uint CAPABILITIES_FB__AnalogSerialOutput__ = 384;
const uint ACTIVESOURCE_FB__AnalogSerialOutput__ = 448;
const uint ERROR_TXT__AnalogSerialOutput__ = 512;
  
}
}
