/*
 * Drives a master preset bank on a device reached through libAnalogway. FunctionMain registers
 * path templates, each paired with a parser callback, plus a refresh callback, and the library
 * then routes device replies to those callbacks. A refresh asks isValid for every preset from
 * MASTERPRESETOFFSET+1 to MAXMASTERPRESET. Each valid answer raises VALID_FB and chains isShadow
 * and label requests, which fill SHADOWPRESETLIST and LABEL_FB. The analog inputs load a preset
 * into PREVIEW or PROGRAM, and isLoading replies report the loaded numbers; TAKE_CMD fetches the
 * PREVIEW preset's filters, and each filter reply fires xTake on every listed group.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Amib.Threading;
using libAnalogway;
using libAnalogway.parser;
using libAnalogway.EventTool;

namespace UserModule_LIVEPREMIER_MASTERPRESET_V5_0
{
    /// <summary>
    /// S+ module object. Signals and the offset parameter are built in LogosSplusInitialize, every
    /// request leaves through SENDTODEVICE, and replies return on the public callbacks that
    /// FunctionMain registers.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_MASTERPRESET_V5_0 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Join indices within each signal kind. VALID_FB and LABEL_FB take 100 consecutive joins
        /// from their base (2..101), so ERROR_TXT sits at 102, right after LABEL_FB.
        /// </summary>
        private const uint REFRESHINFOS__DigitalInput__ = 0;
        private const uint TAKE_CMD__DigitalInput__ = 1;
        private const uint PREVIEWPRESET_CMD__AnalogSerialInput__ = 0;
        private const uint PROGRAMPRESET_CMD__AnalogSerialInput__ = 1;
        private const uint BUSY__DigitalOutput__ = 0;
        private const uint RECALLING_FB__DigitalOutput__ = 1;
        private const uint VALID_FB__DigitalOutput__ = 2;
        private const uint PREVIEWPRESET_FB__AnalogSerialOutput__ = 0;
        private const uint PROGRAMPRESET_FB__AnalogSerialOutput__ = 1;
        private const uint LABEL_FB__AnalogSerialOutput__ = 2;
        private const uint ERROR_TXT__AnalogSerialOutput__ = 102;
        private const uint MASTERPRESETOFFSET__Parameter__ = 10;
        
        #pragma warning disable 169, 649, 582
        DigitalInput REFRESHINFOS;
        DigitalInput TAKE_CMD;
        AnalogInput PREVIEWPRESET_CMD;
        AnalogInput PROGRAMPRESET_CMD;
        DigitalOutput BUSY;
        DigitalOutput RECALLING_FB;
        /// <summary>
        /// One output per module slot, indexed 1..100 by absolute preset number minus
        /// MASTERPRESETOFFSET. Only PRESETVALIDCALLBACK writes it, and APPLYRECALLPRESET reads it.
        /// </summary>
        InOutArray<DigitalOutput> VALID_FB;
        AnalogOutput PREVIEWPRESET_FB;
        AnalogOutput PROGRAMPRESET_FB;
        /// <summary>
        /// Same 1-based slot indexing as VALID_FB, filled by PRESETLABELCALLBACK.
        /// </summary>
        InOutArray<StringOutput> LABEL_FB;
        InOutArray<StringOutput> ERROR_TXT;
        /// <summary>
        /// Maps the module's 1..100 window onto device preset numbers; with offset 10, slot 1 is
        /// preset 11 and slot 100 is preset 110.
        /// </summary>
        UShortParameter MASTERPRESETOFFSET;
        /// <summary>
        /// Highest absolute preset handled, set once in FunctionMain to min(offset + 100, 500).
        /// Until then it is 0, so every range check rejects.
        /// </summary>
        ushort MAXMASTERPRESET = 0;
        
        /// <summary>
        /// Indexed by absolute preset number, 0..500, sized 501 in LogosSplusInitialize. Nonzero
        /// means the device reported isShadow true, and TAKE_CMD uses it to choose the shadow
        /// filter paths.
        /// </summary>
        ushort [] SHADOWPRESETLIST;
        
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Formats the tag and both messages into a 256-character string and writes it only to the
        /// trace. WARN and ERR also pass the same text to displayMessage.
        /// </summary>
        private void LOG (  SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
            { 
            CrestronString TEXT; TEXT  = new CrestronString( 256, this );
            
            
            __context__.SourceCodeLine = 96;
            MakeString ( TEXT , "{0}: {1} {2}", "AnalogwayMasterPreset", MSG1, MSG2 ) ; 
            __context__.SourceCodeLine = 97;
            Trace( "{0}\r\n", TEXT ) ; 
            }
            
        private void WARN (  SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
            { 
            CrestronString TEXT; TEXT  = new CrestronString( 256, this );
            
            
            __context__.SourceCodeLine = 102;
            MakeString ( TEXT , "{0}-WARN: {1} {2}", "AnalogwayMasterPreset", MSG1, MSG2 ) ; 
            __context__.SourceCodeLine = 103;
            libAnalogway.AnalogwayInterface.displayMessage(TEXT.ToString()) ; 
            __context__.SourceCodeLine = 104;
            Trace( "{0}\r\n", TEXT ) ; 
            }
            
        /// <summary>
        /// APPLYRECALLPRESET uses this to report a preset it refuses.
        /// </summary>
        private void ERR (  SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
            { 
            CrestronString TEXT; TEXT  = new CrestronString( 256, this );
            
            
            __context__.SourceCodeLine = 109;
            MakeString ( TEXT , "{0}-ERROR: {1} {2}", "AnalogwayMasterPreset", MSG1, MSG2 ) ; 
            __context__.SourceCodeLine = 110;
            libAnalogway.AnalogwayInterface.displayMessage(TEXT.ToString()) ; 
            __context__.SourceCodeLine = 111;
            Trace( "{0}\r\n", TEXT ) ; 
            }
            
        /// <summary>
        /// Every outgoing request passes through here. The Delay after each send spaces consecutive
        /// messages, so loops such as REFRESHINFOSFN pay one delay per request.
        /// </summary>
        private void SENDTODEVICE (  SplusExecutionContext __context__, CrestronString TOSEND )
            { 
            libAnalogway.AnalogwayInterface.send(TOSEND .ToString()) ; 
            __context__.SourceCodeLine = 118;
            Functions.Delay (  (int) ( 1 ) ) ; 
            
            }
            
        /// <summary>
        /// Takes an absolute preset number and a LOCATION of PREVIEW or PROGRAM, then sends a JSON
        /// replace that sets xRequest on that preset's load slot. With offset 10, analog input 5
        /// gives preset 15 and VALIDINDEX 5, and the request goes out only if VALID_FB[5] is high.
        /// </summary>
        private void APPLYRECALLPRESET (  SplusExecutionContext __context__, ushort PRESETINDEX, CrestronString LOCATION )
            { 
            ushort VALIDINDEX = 0;
            
            CrestronString TOSEND;
            TOSEND  = new CrestronString( 256, this );
            
            
            __context__.SourceCodeLine = 125;
            // This ushort subtraction wraps for presets at or below the offset, but the value is
            // used only once the range test has passed.
            VALIDINDEX = (ushort) ( (PRESETINDEX - MASTERPRESETOFFSET.Value) ) ; 
            __context__.SourceCodeLine = 126;
            // The preset is refused when it lies outside offset+1..MAXMASTERPRESET, checked before
            // VALID_FB is read, or when the device never reported it valid. Validity comes only
            // from PRESETVALIDCALLBACK.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRESETINDEX  <= MASTERPRESETOFFSET.Value ) )) || Functions.TestForTrue  ( ( Functions.BoolToInt( PRESETINDEX  >  MAXMASTERPRESET ) )) || Functions.TestForTrue  ( ( Functions.Not( VALID_FB[ VALIDINDEX ] .Value ))   ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 128;
                ERR (  __context__ , "Preset is not available", "") ; 
                __context__.SourceCodeLine = 129;
                return ; 
                } 
            
            // The slot index in the path is the absolute preset number, not VALIDINDEX, and
            // LOCATION becomes the $preset item. isLoading replies on the matching path reach
            // PRESETRECALLINGBACK.
            __context__.SourceCodeLine = 131;
            ((CrestronString)TOSEND) .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/masterPresetBank/control/load/$slot/@items/" + Functions.ItoA ( (int) ( PRESETINDEX ) ) + "/$preset/@items/" + LOCATION  + "/@props/xRequest\",\"value\":true}"  ) ; 
            __context__.SourceCodeLine = 132;
            SENDTODEVICE (  __context__ , TOSEND) ; 
            
            }
            
        /// <summary>
        /// Handles isValid replies; dataElts[0] holds the preset number captured by the template.
        /// Out-of-range presets change no output. In-range ones set VALID_FB, and only valid ones
        /// trigger the isShadow and label requests, so shadow and label data exist only for presets
        /// reported valid.
        /// </summary>
        public void PRESETVALIDCALLBACK ( ResponseStruct RESP ) 
            { 
            ushort VALIDINDEX = 0;
            
            ushort PRESETINDEX = 0;
            
            CrestronString TOSEND;
            TOSEND  = new CrestronString( 256, this );
            
            try
                {
                // Library callbacks open an S+ execution context here and release it through
                // ObjectFinallyHandler in the finally block.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 143;
                PRESETINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 144;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRESETINDEX  <= MASTERPRESETOFFSET.Value ) )) || Functions.TestForTrue  ( ( Functions.BoolToInt( PRESETINDEX  >  MAXMASTERPRESET ) )) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 145;
                    return ; 
                    } 
                
                __context__.SourceCodeLine = 146;
                VALIDINDEX = (ushort) ( (PRESETINDEX - MASTERPRESETOFFSET.Value) ) ; 
                __context__.SourceCodeLine = 147;
                // isValueTrue turns the reply value into 1 or 0, so a later false reply lowers the
                // output again.
                VALID_FB[ VALIDINDEX ] . Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
                __context__.SourceCodeLine = 148;
                if ( Functions.TestForTrue  ( VALID_FB[ VALIDINDEX ]. Value)  ) 
                    { 
                    __context__.SourceCodeLine = 150;
                    // The (short) cast with {0:d} writes the absolute preset number into the path.
                    // Replies return through PRESETSHADOWCALLBACK and then PRESETLABELCALLBACK.
                    MakeString ( TOSEND , "DeviceObject/masterPresetBank/$bank/@items/{0:d}/status/@props/isShadow", (short)PRESETINDEX) ; 
                    __context__.SourceCodeLine = 151;
                    SENDTODEVICE (  __context__ , libAnalogway . AnalogwayInterface.buildGetFunction( TOSEND.ToString() )) ; 
                    __context__.SourceCodeLine = 152;
                    MakeString ( TOSEND , "DeviceObject/masterPresetBank/$bank/@items/{0:d}/control/@props/label", (short)PRESETINDEX) ; 
                    __context__.SourceCodeLine = 153;
                    SENDTODEVICE (  __context__ , libAnalogway . AnalogwayInterface.buildGetFunction( TOSEND.ToString() )) ; 
                    } 
                
                }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Stores isShadow under the absolute preset number and does no range test of its own. The
        /// presets it is asked about come from PRESETVALIDCALLBACK, which caps them at
        /// MAXMASTERPRESET (at most 500), inside the 501-entry array.
        /// </summary>
        public void PRESETSHADOWCALLBACK ( ResponseStruct RESP ) 
            { 
            ushort PRESETINDEX = 0;
            
            try
                {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 160;
                PRESETINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 161;
                SHADOWPRESETLIST [ PRESETINDEX] = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
                }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Repeats the offset+1..MAXMASTERPRESET test, then reuses PRESETINDEX as the 1-based slot.
        /// With offset 10, the label for preset 42 lands on LABEL_FB[32]; the text is taken from
        /// the reply through extractValueString.
        /// </summary>
        public void PRESETLABELCALLBACK ( ResponseStruct RESP ) 
            { 
            ushort PRESETINDEX = 0;
            
            try
                {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 166;
                PRESETINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 167;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRESETINDEX  >  MASTERPRESETOFFSET.Value ) )) && Functions.TestForTrue  ( ( Functions.BoolToInt( PRESETINDEX  <= MAXMASTERPRESET ) )) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 169;
                    PRESETINDEX = (ushort) ( (PRESETINDEX - MASTERPRESETOFFSET.Value) ) ; 
                    __context__.SourceCodeLine = 170;
                    LABEL_FB[ PRESETINDEX ]  .UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() )  ) ; 
                    } 
                
                }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Handles isLoading replies on the load path: dataElts[0] is the slot (the absolute
        /// preset) and dataElts[1] the location. Find makes each test a substring match. A feedback
        /// updates on every reply, true or false, and RECALLING_FB follows the latest reply's
        /// value.
        /// </summary>
        public void PRESETRECALLINGBACK ( ResponseStruct RESP ) 
            { 
            try
                {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 175;
                if ( Functions.TestForTrue  ( ( Functions.Find( "PREVIEW" , RESP.dataElts[ 1 ] ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 176;
                    // The feedback holds the absolute preset number, not the slot. TAKE_CMD
                    // indexes SHADOWPRESETLIST and builds paths with it directly.
                    PREVIEWPRESET_FB . Value = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 177;
                if ( Functions.TestForTrue  ( ( Functions.Find( "PROGRAM" , RESP.dataElts[ 1 ] ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 178;
                    PROGRAMPRESET_FB . Value = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                    } 
                
                __context__.SourceCodeLine = 179;
                RECALLING_FB . Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
                }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Shared by four templates: screenFilter and auxFilter, each under status and under
        /// status/shadow. The reply value is split into a list of group identifiers, and one xTake
        /// replace goes out per element. A count of 3 sends for elements 0, 1 and 2, and a count of
        /// 0 sends nothing.
        /// </summary>
        public void PRESETSCREENAUXFILTERCALLBACK ( ResponseStruct RESP ) 
            { 
            ushort INDEX = 0;
            
            ushort INDEXLENGHT = 0;
            
            ResponseStruct f_RESP;
            f_RESP  =  new ResponseStruct();
            
            CrestronString TOSEND;
            TOSEND  = new CrestronString( 256, this );
            
            
            libAnalogway.StringHelper.extractStringArrayFromValue( RESP.value.ToString() , ref f_RESP ) ; 
            
            try 
                { 
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 189;
                if ( Functions.TestForTrue  ( ( f_RESP.count)  ) ) 
                    { 
                    __context__.SourceCodeLine = 191;
                    // The count test above prevents a zero count from wrapping this to 65535.
                    INDEXLENGHT = (ushort) ( (f_RESP.count - 1) ) ; 
                    __context__.SourceCodeLine = 192;
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
                    ushort __FN_FOREND_VAL__1 = (ushort)INDEXLENGHT; 
                    int __FN_FORSTEP_VAL__1 = (int)1; 
                    // With a step of 1 only the first branch of the condition applies, so INDEX
                    // runs from 0 to INDEXLENGHT inclusive.
                    for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 194;
                        ((CrestronString)TOSEND) .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenAuxGroup/@items/" + f_RESP.getElt( INDEX ) + "/control/@props/xTake\", \"value\":true}" ) ; 
                        __context__.SourceCodeLine = 195;
                        SENDTODEVICE (  __context__ , TOSEND ) ; 
                        __context__.SourceCodeLine = 192;
                        } 
                    
                    } 
                
                } 
                
            
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Queries isValid for every preset in the module window. Offset 10 sends 100 requests for
        /// presets 11 to 110, while offset 450 covers only 451 to 500. Offset 500 starts at 501,
        /// past MAXMASTERPRESET 500, so nothing is sent.
        /// </summary>
        private void REFRESHINFOSFN (  SplusExecutionContext __context__ )
            { 
            ushort INDEX = 0;
            
            ushort PRESETINDEX = 0;
            
            CrestronString TOSEND;
            TOSEND  = new CrestronString( 256, this );
            
            
            __context__.SourceCodeLine = 205;
            PRESETINDEX = (ushort) ( (1 + MASTERPRESETOFFSET.Value) ) ; 
            __context__.SourceCodeLine = 206;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( PRESETINDEX ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)MAXMASTERPRESET; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 208;
                MakeString ( TOSEND , "DeviceObject/masterPresetBank/$bank/@items/{0:d}/status/@props/isValid", (short)INDEX) ; 
                __context__.SourceCodeLine = 209;
                SENDTODEVICE (  __context__ , libAnalogway . AnalogwayInterface.buildGetFunction( TOSEND.ToString() )) ; 
                __context__.SourceCodeLine = 206;
                } 
            
            
            }
            
        /// <summary>
        /// Registered as retrieveInfoFn, so libAnalogway can start the same refresh as the
        /// REFRESHINFOS input. Like the other library callbacks, it opens its own S+ context.
        /// </summary>
        public void REFRESHINFOSCALLBACK ( ) 
            { 
            try
                {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 213;
                REFRESHINFOSFN (  __context__  ) ; 
                }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Rising edge of REFRESHINFOS runs the refresh in the input event's context.
        /// </summary>
        object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
        { SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(args);
            __context__.SourceCodeLine = 220;
            REFRESHINFOSFN (  __context__  ) ; 
            
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(args); }
            return this;
        }
        
    /// <summary>
    /// Needs a preset in PREVIEW, meaning PREVIEWPRESET_FB is nonzero as set by
    /// PRESETRECALLINGBACK; otherwise it shows a message and sends nothing. It only requests the
    /// screen and aux filters, and PRESETSCREENAUXFILTERCALLBACK sends the takes when the replies
    /// arrive.
    /// </summary>
    object TAKE_CMD_OnPush_1 ( Object __EventInfo__ )
    { SignalEventArgs args = (SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(args);
        CrestronString PATH;
        PATH  = new CrestronString( 256, this );
        
        
        __context__.SourceCodeLine = 225;
        if ( Functions.TestForTrue  ( ( Functions.Not( PREVIEWPRESET_FB .Value))  ) ) 
            { 
            __context__.SourceCodeLine = 227;
            libAnalogway.AnalogwayInterface.displayMessage("Please load a Master Preset in PREVIEW first") ; 
            __context__.SourceCodeLine = 228;
            return this; 
            } 
        
        __context__.SourceCodeLine = 230;
        // A shadow preset reads its filters from the status/shadow branch instead of status. Both
        // branches reply to the same callback.
        if ( Functions.TestForTrue  ( SHADOWPRESETLIST [ PREVIEWPRESET_FB .Value]  ) ) 
            { 
            __context__.SourceCodeLine = 232;
            MakeString ( PATH , "DeviceObject/masterPresetBank/$bank/@items/{0:d}/status/shadow/@props/screenFilter", (short)PREVIEWPRESET_FB .Value) ; 
            __context__.SourceCodeLine = 233;
            SENDTODEVICE (  __context__ , libAnalogway . AnalogwayInterface.buildGetFunction( PATH.ToString() )) ; 
            __context__.SourceCodeLine = 234;
            MakeString ( PATH , "DeviceObject/masterPresetBank/$bank/@items/{0:d}/status/shadow/@props/auxFilter", (short)PREVIEWPRESET_FB .Value) ; 
            __context__.SourceCodeLine = 235;
            SENDTODEVICE (  __context__ , libAnalogway . AnalogwayInterface.buildGetFunction( PATH.ToString() )) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 239;
            MakeString ( PATH , "DeviceObject/masterPresetBank/$bank/@items/{0:d}/status/@props/screenFilter", (short)PREVIEWPRESET_FB .Value) ; 
            __context__.SourceCodeLine = 240;
            SENDTODEVICE (  __context__ , libAnalogway . AnalogwayInterface.buildGetFunction( PATH.ToString() )) ; 
            __context__.SourceCodeLine = 241;
            MakeString ( PATH , "DeviceObject/masterPresetBank/$bank/@items/{0:d}/status/@props/auxFilter", (short)PREVIEWPRESET_FB .Value) ; 
            __context__.SourceCodeLine = 242;
            SENDTODEVICE (  __context__ , libAnalogway . AnalogwayInterface.buildGetFunction( PATH.ToString() )) ; 
            }
        
        
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(args); }
        return this;
    }
    
/// <summary>
/// The analog value is the 1-based slot, and adding the offset gives the absolute preset. A value
/// of 0 gives preset equal to offset, which APPLYRECALLPRESET rejects. The ushort cast wraps large
/// sums, so 65530 + 10 becomes 4, which is also rejected.
/// </summary>
object PREVIEWPRESET_CMD_OnChange_2 ( Object __EventInfo__ )
{ SignalEventArgs args = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(args);
    __context__.SourceCodeLine = 247;
    APPLYRECALLPRESET (  __context__ , (ushort) ( (PREVIEWPRESET_CMD  .UshortValue + MASTERPRESETOFFSET.Value) ), "PREVIEW") ; 
    
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(args); }
    return this;
}

/// <summary>
/// Same mapping as the PREVIEW input, but loads into the PROGRAM location.
/// </summary>
object PROGRAMPRESET_CMD_OnChange_3 ( Object __EventInfo__ )
{ SignalEventArgs args = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(args);
    __context__.SourceCodeLine = 251;
    APPLYRECALLPRESET (  __context__ , (ushort) ( (PROGRAMPRESET_CMD  .UshortValue + MASTERPRESETOFFSET.Value) ), "PROGRAM") ; 
    
    }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(args); }
    return this;
}

/// <summary>
/// Builds one CallbackRegister named for this module and hands it to libAnalogway after
/// MAXMASTERPRESET is known. Registration comes last, so no reply can reach a callback before the
/// range bound is set.
/// </summary>
public override Object FunctionMain (  Object __obj__ )
    { 
    CallbackRegister DEVPRESETDESCRIPTOR = new CallbackRegister();
    
    try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        __context__.SourceCodeLine = 261;
        DEVPRESETDESCRIPTOR . name = "AnalogwayMasterPreset" . ToString (); 
        __context__.SourceCodeLine = 262;
        // MAXMASTERPRESET is read from the parameter after this wait; offset 10 gives 110, and
        // offset 450 is capped at 500.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 264;
        MAXMASTERPRESET = (ushort) ( Functions.Min( (int) ( (MASTERPRESETOFFSET.Value + 100) ), (int) ( 500 ) ) ) ; 
        __context__.SourceCodeLine = 267;
        // Callbacks read each _?_VAL_!_ position as an entry of RESP.dataElts, in path order, and
        // each template is followed by the parserFn assignment for it. Keep them paired when
        // adding paths.
        DEVPRESETDESCRIPTOR.addParserTemplate("\"DeviceObject/masterPresetBank/$bank/@items/_?_VAL_!_/status/@props/isValid\"")  ; 
        __context__.SourceCodeLine = 268;
        DEVPRESETDESCRIPTOR . parserFn = new CallbackRegister.CallbackFunction( PRESETVALIDCALLBACK ) ;
        __context__.SourceCodeLine = 270;
        DEVPRESETDESCRIPTOR.addParserTemplate("\"DeviceObject/masterPresetBank/$bank/@items/_?_VAL_!_/status/@props/isShadow\"")  ; 
        __context__.SourceCodeLine = 271;
        DEVPRESETDESCRIPTOR . parserFn = new CallbackRegister.CallbackFunction( PRESETSHADOWCALLBACK ) ;
        __context__.SourceCodeLine = 273;
        DEVPRESETDESCRIPTOR.addParserTemplate("\"DeviceObject/masterPresetBank/$bank/@items/_?_VAL_!_/control/@props/label\"")  ; 
        __context__.SourceCodeLine = 274;
        DEVPRESETDESCRIPTOR . parserFn = new CallbackRegister.CallbackFunction( PRESETLABELCALLBACK ) ;
        __context__.SourceCodeLine = 276;
        // Two captured positions: the slot index and the PREVIEW or PROGRAM location that
        // PRESETRECALLINGBACK reads.
        DEVPRESETDESCRIPTOR.addParserTemplate("\"DeviceObject/masterPresetBank/control/load/$slot/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/isLoading\"")  ; 
        __context__.SourceCodeLine = 277;
        DEVPRESETDESCRIPTOR . parserFn = new CallbackRegister.CallbackFunction( PRESETRECALLINGBACK ) ;
        __context__.SourceCodeLine = 279;
        // The four filter templates all share PRESETSCREENAUXFILTERCALLBACK, so one TAKE_CMD can
        // trigger two batches of xTake requests.
        DEVPRESETDESCRIPTOR.addParserTemplate("\"DeviceObject/masterPresetBank/$bank/@items/_?_VAL_!_/status/@props/screenFilter\"")  ; 
        __context__.SourceCodeLine = 280;
        DEVPRESETDESCRIPTOR . parserFn = new CallbackRegister.CallbackFunction( PRESETSCREENAUXFILTERCALLBACK ) ;
        __context__.SourceCodeLine = 282;
        DEVPRESETDESCRIPTOR.addParserTemplate("\"DeviceObject/masterPresetBank/$bank/@items/_?_VAL_!_/status/@props/auxFilter\"")  ; 
        __context__.SourceCodeLine = 283;
        DEVPRESETDESCRIPTOR . parserFn = new CallbackRegister.CallbackFunction( PRESETSCREENAUXFILTERCALLBACK ) ;
        __context__.SourceCodeLine = 285;
        DEVPRESETDESCRIPTOR.addParserTemplate("\"DeviceObject/masterPresetBank/$bank/@items/_?_VAL_!_/status/shadow/@props/screenFilter\"")  ; 
        __context__.SourceCodeLine = 286;
        DEVPRESETDESCRIPTOR . parserFn = new CallbackRegister.CallbackFunction( PRESETSCREENAUXFILTERCALLBACK ) ;
        __context__.SourceCodeLine = 288;
        DEVPRESETDESCRIPTOR.addParserTemplate("\"DeviceObject/masterPresetBank/$bank/@items/_?_VAL_!_/status/shadow/@props/auxFilter\"")  ; 
        __context__.SourceCodeLine = 289;
        DEVPRESETDESCRIPTOR . parserFn = new CallbackRegister.CallbackFunction( PRESETSCREENAUXFILTERCALLBACK ) ;
        __context__.SourceCodeLine = 295;
        // Lets the library request a refresh through REFRESHINFOSCALLBACK.
        DEVPRESETDESCRIPTOR . retrieveInfoFn = new CallbackRegister.RetrieveInfosFunction( REFRESHINFOSCALLBACK ) ;
        __context__.SourceCodeLine = 296;
        libAnalogway.AnalogwayInterface.addFunctionRegister( DEVPRESETDESCRIPTOR) ; 
        
        
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    /// <summary>
    /// Declares no fields, so the module keeps nothing in non-volatile memory.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
            
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    
    /// <summary>
    /// Creates every signal and binds it to its join index. Array outputs are stored 1-based (i+1)
    /// with joins base+i, so VALID_FB[1..100] use digital outputs 2..101.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // 501 entries so that index 500, the cap on MAXMASTERPRESET, is addressable.
        SHADOWPRESETLIST  = new ushort[ 501 ];
        
        REFRESHINFOS = new DigitalInput( REFRESHINFOS__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        TAKE_CMD = new DigitalInput( TAKE_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( TAKE_CMD__DigitalInput__, TAKE_CMD );
        
        BUSY = new DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        RECALLING_FB = new DigitalOutput( RECALLING_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( RECALLING_FB__DigitalOutput__, RECALLING_FB );
        
        VALID_FB = new InOutArray<DigitalOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            VALID_FB[i+1] = new DigitalOutput( VALID_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( VALID_FB__DigitalOutput__ + i, VALID_FB[i+1] );
        }
        
        PREVIEWPRESET_CMD = new AnalogInput( PREVIEWPRESET_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PREVIEWPRESET_CMD__AnalogSerialInput__, PREVIEWPRESET_CMD );
        
        PROGRAMPRESET_CMD = new AnalogInput( PROGRAMPRESET_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PROGRAMPRESET_CMD__AnalogSerialInput__, PROGRAMPRESET_CMD );
        
        PREVIEWPRESET_FB = new AnalogOutput( PREVIEWPRESET_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( PREVIEWPRESET_FB__AnalogSerialOutput__, PREVIEWPRESET_FB );
        
        PROGRAMPRESET_FB = new AnalogOutput( PROGRAMPRESET_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( PROGRAMPRESET_FB__AnalogSerialOutput__, PROGRAMPRESET_FB );
        
        LABEL_FB = new InOutArray<StringOutput>( 100, this );
        for( uint i = 0; i < 100; i++ )
        {
            LABEL_FB[i+1] = new StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
        }
        
        ERROR_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ERROR_TXT[i+1] = new StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
        
        MASTERPRESETOFFSET = new UShortParameter( MASTERPRESETOFFSET__Parameter__, this );
        m_ParameterList.Add( MASTERPRESETOFFSET__Parameter__, MASTERPRESETOFFSET );
        
        
        // Digital inputs act on the push edge only, while analog inputs fire on every value
        // change, so re-sending an identical value does not recall again.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        TAKE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( TAKE_CMD_OnPush_1, false ) );
        PREVIEWPRESET_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PREVIEWPRESET_CMD_OnChange_2, false ) );
        PROGRAMPRESET_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PROGRAMPRESET_CMD_OnChange_3, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and encoding to SplusObject.
    /// </summary>
    public UserModuleClass_LIVEPREMIER_MASTERPRESET_V5_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 or 0 instead of a bool, in the integer form S+ uses.
    /// </summary>
    public int IsNull ( object obj )
    {
        return (obj == null) ? 1 : 0;
    }
        /// <summary>
        /// Wraps CEvent so Reset, Set and Wait return 1 or 0 instead of bool.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
            /// <summary>
            /// Wraps CMutex so WaitForMutex returns 1 or 0 instead of bool.
            /// </summary>
            public class __CMutex__ : CMutex
            {
                public __CMutex__() {}
                public void Close() { base.Close(); }
                public void ReleaseMutex() { base.ReleaseMutex(); }
                public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
     }
     
}

}
