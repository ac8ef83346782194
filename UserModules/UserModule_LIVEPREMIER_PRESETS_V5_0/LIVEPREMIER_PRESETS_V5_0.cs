/*
 * Connects a panel's preset controls to a video processor through libAnalogway. FunctionMain
 * registers device path templates, each paired with a callback, plus a refresh function, then
 * hands the register to the library, which routes matching device reports to those callbacks. The
 * callbacks turn reports into feedback for preset availability, labels, sizes, current preview and
 * program presets, modified flags and a recall flag. Panel analog inputs become recall or save
 * commands, built as JSON replace operations and sent through SENDTODEVICE. Shared state is the
 * offset parameter with MAXSCREENPRESET bounding a 100-slot window, the A/B letters kept from
 * T-bar reports, and the one-shot saving mode flag.
 */
using System;
using System.Linq;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.Logos;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using libAnalogway;                                     // ANALOGWAY

namespace UserModule_LIVEPREMIER_PRESETS_V5_0
{
    /// <summary>
    /// Owns every join, the two T-bar letter lists and the slot window limit. LogosSplusInitialize
    /// builds the joins and hooks input handlers. FunctionMain then registers templates and
    /// callbacks with the library. After that, all work happens either in panel input handlers or
    /// in library callbacks, and both kinds read and write the same fields without any locking
    /// shown here.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_PRESETS_V5_0 : SplusObject
    {
        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public UserModuleClass_LIVEPREMIER_PRESETS_V5_0(string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType) : base(InstanceName, ReferenceID, nEncodingType) { }
        static CCriticalSection g_criticalSection = new CCriticalSection ();

        /// <summary>
        /// Declares no members, so this module keeps nothing in nonvolatile memory; an instance is
        /// still created and populated during initialization and assigned to NVRAM, as the runtime
        /// expects.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
                    public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) {}
        }

        /// <summary>
        /// SplusInitialize
        /// </summary>
        public override void LogosSplusInitialize()
        {
            // The NVRAM object is created first but only populated and published at the end of
            // initialization, after every join has been registered.
            _SplusNVRAM = new SplusNVRAM(this);
            
            // The lists hold 25 entries so that screens 1..24 and auxes 1..20 can be indexed
            // directly; entry 0 is unused.
            SCREENTBARPOSITIONLIST  = new STTBAR[ 25 ];
            // Every entry is constructed here, including the unused entry 0, so a lookup by screen
            // number in the callbacks finds a live object rather than null. The PREVIEW and
            // PROGRAM letters each entry holds until the first transition report are whatever
            // STTBAR's constructor sets.
            for( uint i = 0; i < 25; i++ )
            {
                SCREENTBARPOSITIONLIST [i] = new STTBAR( this, true );
                SCREENTBARPOSITIONLIST [i].PopulateCustomAttributeList( false );
            }
            
            // The aux list is also sized 25 even though only auxes 1..20 are polled and addressed,
            // so entries 21..24 are never written by the refresh loop.
            AUXTBARPOSITIONLIST  = new STTBAR[ 25 ];
            for( uint i = 0; i < 25; i++ )
            {
                AUXTBARPOSITIONLIST [i] = new STTBAR( this, true );
                AUXTBARPOSITIONLIST [i].PopulateCustomAttributeList( false );
            }
            
            // Each input is stored in m_DigitalInputList under its join constant, and that key is
            // how the runtime links the join to the object, so the constant and the list key must
            // match.
            REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
            m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
            
            SAVEPRESET_CMD = new Crestron.Logos.SplusObjects.DigitalInput( SAVEPRESET_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( SAVEPRESET_CMD__DigitalInput__, SAVEPRESET_CMD );
            
            // BUSY is registered as output join 0 like the other digital outputs, so the join
            // numbers of the later outputs stay fixed even though nothing in this class writes
            // BUSY.
            BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
            m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
            
            RECALLING_FB = new Crestron.Logos.SplusObjects.DigitalOutput( RECALLING_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( RECALLING_FB__DigitalOutput__, RECALLING_FB );
            
            SAVINGMODE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( SAVINGMODE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( SAVINGMODE_FB__DigitalOutput__, SAVINGMODE_FB );
            
            // InOutArray is 1-based here: element i+1 gets join AVAILABLE_FB__DigitalOutput__ + i,
            // so panel slot 1 is join 3 and slot 100 is join 102. That is why callbacks can index
            // it directly with preset minus offset.
            AVAILABLE_FB = new InOutArray<DigitalOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                AVAILABLE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AVAILABLE_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( AVAILABLE_FB__DigitalOutput__ + i, AVAILABLE_FB[i+1] );
            }
            
            // One modified flag per screen, indexed 1..24 by screen number; with a base of 103
            // they take joins 103..126.
            SCREENPREVIEWPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPREVIEWPRESETMODIFIED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SCREENPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( SCREENPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, SCREENPREVIEWPRESETMODIFIED_FB[i+1] );
            }
            
            // Program-side modified flags for screens 1..24 sit at joins 127..150, directly after
            // the preview flags.
            SCREENPROGRAMPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPROGRAMPRESETMODIFIED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( SCREENPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( SCREENPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, SCREENPROGRAMPRESETMODIFIED_FB[i+1] );
            }
            
            // Aux flags are indexed 1..20 by aux number, at joins 151..170, and the program flags
            // that follow use 171..190.
            AUXPREVIEWPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPREVIEWPRESETMODIFIED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AUXPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( AUXPREVIEWPRESETMODIFIED_FB__DigitalOutput__ + i, AUXPREVIEWPRESETMODIFIED_FB[i+1] );
            }
            
            AUXPROGRAMPRESETMODIFIED_FB = new InOutArray<DigitalOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPROGRAMPRESETMODIFIED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AUXPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( AUXPROGRAMPRESETMODIFIED_FB__DigitalOutput__ + i, AUXPROGRAMPRESETMODIFIED_FB[i+1] );
            }
            
            // The second constructor argument is the array's base join, which lets the runtime
            // report which element changed; the handlers recover it with GetLastModifiedArrayIndex
            // as a 1-based screen number. Screen preview inputs take joins 0..23.
            SCREENPREVPRESET_CMD = new InOutArray<AnalogInput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPREVPRESET_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SCREENPREVPRESET_CMD__AnalogSerialInput__ + i, SCREENPREVPRESET_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( SCREENPREVPRESET_CMD__AnalogSerialInput__ + i, SCREENPREVPRESET_CMD[i+1] );
            }
            
            // Screen program inputs take joins 24..47; element n is the command for screen n.
            SCREENPRGPRESET_CMD = new InOutArray<AnalogInput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPRGPRESET_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SCREENPRGPRESET_CMD__AnalogSerialInput__ + i, SCREENPRGPRESET_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( SCREENPRGPRESET_CMD__AnalogSerialInput__ + i, SCREENPRGPRESET_CMD[i+1] );
            }
            
            // Aux preview inputs take joins 48..67; element n is the command for aux n.
            AUXPREVPRESET_CMD = new InOutArray<AnalogInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPREVPRESET_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( AUXPREVPRESET_CMD__AnalogSerialInput__ + i, AUXPREVPRESET_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( AUXPREVPRESET_CMD__AnalogSerialInput__ + i, AUXPREVPRESET_CMD[i+1] );
            }
            
            // Aux program inputs take joins 68..87, the last of the analog inputs.
            AUXPRGPRESET_CMD = new InOutArray<AnalogInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPRGPRESET_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( AUXPRGPRESET_CMD__AnalogSerialInput__ + i, AUXPRGPRESET_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( AUXPRGPRESET_CMD__AnalogSerialInput__ + i, AUXPRGPRESET_CMD[i+1] );
            }
            
            // Preview feedback for screen n is element n. It holds the device preset number, not
            // the panel slot: with an offset of 100, recalling slot 3 shows 103.
            SCREENPREVPRESET_FB = new InOutArray<AnalogOutput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPREVPRESET_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENPREVPRESET_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( SCREENPREVPRESET_FB__AnalogSerialOutput__ + i, SCREENPREVPRESET_FB[i+1] );
            }
            
            SCREENPRGPRESET_FB = new InOutArray<AnalogOutput>( 24, this );
            for( uint i = 0; i < 24; i++ )
            {
                SCREENPRGPRESET_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENPRGPRESET_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( SCREENPRGPRESET_FB__AnalogSerialOutput__ + i, SCREENPRGPRESET_FB[i+1] );
            }
            
            AUXPREVPRESET_FB = new InOutArray<AnalogOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPREVPRESET_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( AUXPREVPRESET_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( AUXPREVPRESET_FB__AnalogSerialOutput__ + i, AUXPREVPRESET_FB[i+1] );
            }
            
            // Aux program feedback occupies output joins 68..87; analog and string outputs share
            // one numbering, so the string arrays start after the analog ones.
            AUXPROGRAMPRESET_FB = new InOutArray<AnalogOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                AUXPROGRAMPRESET_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( AUXPROGRAMPRESET_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( AUXPROGRAMPRESET_FB__AnalogSerialOutput__ + i, AUXPROGRAMPRESET_FB[i+1] );
            }
            
            // Width feedback is indexed by panel slot 1..100, at output joins 88..187, and is
            // filled only for slots the device reports as valid.
            PRESETSCREENWIDTH_FB = new InOutArray<AnalogOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                PRESETSCREENWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRESETSCREENWIDTH_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRESETSCREENWIDTH_FB__AnalogSerialOutput__ + i, PRESETSCREENWIDTH_FB[i+1] );
            }
            
            // Height feedback uses the same slot indexing as width, at joins 188..287.
            PRESET_SCREENHEIGHT_FB = new InOutArray<AnalogOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                PRESET_SCREENHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ + i, PRESET_SCREENHEIGHT_FB[i+1] );
            }
            
            // Label strings are indexed by panel slot 1..100 and sit at joins 288..387, after the
            // analog outputs they share numbering with.
            LABEL_FB = new InOutArray<StringOutput>( 100, this );
            for( uint i = 0; i < 100; i++ )
            {
                LABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
            }
            
            // Layer preset labels are indexed by layer number 1..50, not by panel slot, and take
            // joins 388..437; the offset parameter does not apply to them.
            LAYERPRESETLABEL_TXT = new InOutArray<StringOutput>( 50, this );
            for( uint i = 0; i < 50; i++ )
            {
                LAYERPRESETLABEL_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LAYERPRESETLABEL_TXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( LAYERPRESETLABEL_TXT__AnalogSerialOutput__ + i, LAYERPRESETLABEL_TXT[i+1] );
            }
            
            // The offset comes from a module parameter at join 10 and is read again on every
            // callback and command, but MAXSCREENPRESET is derived from it only once, in
            // FunctionMain.
            SCREENAUXPRESETOFFSET = new Crestron.Logos.SplusObjects.UShortParameter( SCREENAUXPRESETOFFSET__Parameter__, this );
            m_ParameterList.Add( SCREENAUXPRESETOFFSET__Parameter__, SCREENAUXPRESETOFFSET );
            
            
            // Handlers are attached only after every join exists, so a handler can touch any input
            // or output without meeting a null element.
            REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
            SAVEPRESET_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVEPRESET_CMD_OnPush_1, false ) );
            
            // All 24 screen preview inputs share one handler, which tells them apart by the array
            // index of the input that changed.
            for( uint i = 0; i < 24; i++ )
                SCREENPREVPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SCREENPREVPRESET_CMD_OnChange_2, false ) );
            
            for( uint i = 0; i < 24; i++ )
                SCREENPRGPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SCREENPRGPRESET_CMD_OnChange_3, false ) );
            
            for( uint i = 0; i < 20; i++ )
                AUXPREVPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AUXPREVPRESET_CMD_OnChange_4, false ) );
            
            for( uint i = 0; i < 20; i++ )
                AUXPRGPRESET_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AUXPRGPRESET_CMD_OnChange_5, false ) );
            
            // Populating with true is the step that finalizes the NVRAM structure before it is
            // published through NVRAM.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
            
        }
        
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Builds one line of the form "AnalogwayScreenPreset: MSG1 MSG2" in a 256-character buffer and
    /// writes it only to the trace output, with no display message.
    /// </summary>
    private void LOG ( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        {
        CrestronString strLog;
        strLog  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 256, this);
        
        __context__.SourceCodeLine = 140;
        // The fixed prefix lets these lines be told apart from those of other modules sharing the
        // console.
        MakeString ( strLog , "{0}: {1} {2}", "AnalogwayScreenPreset",
         MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 141;
        Trace( "{0}\r\n", strLog ) ; 
        
        }
        
    /// <summary>
    /// Warnings and errors are also shown through the library's message display, while LOG only
    /// traces.
    /// </summary>
    private void WARN ( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        {
        CrestronString strLog;
        strLog  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 256, this);
        
        __context__.SourceCodeLine = 146;
        MakeString ( strLog , "{0}-WARN: {1} {2}", "AnalogwayScreenPreset",
         MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 147;
        libAnalogway.AnalogwayInterface.displayMessage( (strLog).ToString() ) ; 
        __context__.SourceCodeLine = 148;
        Trace( "{0}\r\n", strLog ) ; 
        
        }
        
    /// <summary>
    /// Same layout as WARN with an ERROR tag. Recall and save use it when a preset number is
    /// refused, so the refusal is both traced and shown through the library.
    /// </summary>
    private void ERR ( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
        {
        CrestronString strLog;
        strLog  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 256, this);
        
        __context__.SourceCodeLine = 153;
        MakeString ( strLog , "{0}-ERROR: {1} {2}", "AnalogwayScreenPreset",
         MSG1 , MSG2 ) ; 
        __context__.SourceCodeLine = 154;
        libAnalogway.AnalogwayInterface.displayMessage( (strLog).ToString() ) ; 
        __context__.SourceCodeLine = 155;
        Trace( "{0}\r\n", strLog ) ; 
        
        }
        
    /// <summary>
    /// All device traffic goes through here so that every command gets the same pacing delay.
    /// </summary>
    private void SENDTODEVICE ( Crestron.Logos.SplusObjects.SplusExecutionContext __context__, CrestronString TOSEND )
        {
        // The library builds nothing here; TOSEND must already be a complete request, either a get
        // built by buildGetFunction or a full JSON replace command.
        libAnalogway.AnalogwayInterface.send( (TOSEND).ToString() ) ; 
        __context__.SourceCodeLine = 162;
        // The short delay after each send spaces out bursts such as the refresh loops, which send
        // hundreds of requests.
        Functions.Delay (  (int) ( 1 ) ) ; 
        
        }
        
    /// <summary>
    /// Handles reports on the two load xRequest paths, which are the same paths APPLYRECALLPRESET
    /// writes. dataElts[0] is the device preset, dataElts[1] the screen or aux name and dataElts[2]
    /// the location. Atoi reads the digits of a name such as S3, giving 3. Example: a report for
    /// preset 103, S3, PREVIEW with an offset of 100 sets SCREENPREVPRESET_FB[3] to 103.
    /// </summary>
    public void PRESETCALLEDCALLBACK( libAnalogway.ResponseStruct RESP )
        {
        ushort INDEX = 0;
        ushort PRESET = 0;
        ushort ISSCREEN = 0;
        
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 172;
            // The screen template contains $screen and the aux template contains $auxiliary, so a
            // non-zero position here selects the screen outputs.
            ISSCREEN = (ushort) ( Functions.Find( "$screen" , RESP.frame ) ) ; 
            __context__.SourceCodeLine = 173;
            // Fewer than three matched values would leave the preset, target or location missing,
            // so such reports are ignored entirely.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( RESP.count >= 3 ))  ) ) 
                { 
                __context__.SourceCodeLine = 175;
                INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 1 ] ) ) ; 
                __context__.SourceCodeLine = 176;
                PRESET = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 177;
                // Device preset numbers at or below the screen/aux offset, or above
                // MAXSCREENPRESET, belong to another module instance or lie outside the 100-slot
                // window, so they are dropped without touching any feedback.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.TestForTrue( Functions.BoolToInt( PRESET <= SCREENAUXPRESETOFFSET.Value )) || Functions.TestForTrue( Functions.BoolToInt( PRESET > MAXSCREENPRESET ))) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 178;
                    return;
                    } 
                
                __context__.SourceCodeLine = 179;
                // PRESETCALLEDCALLBACK decides preview versus program by the literal
                // PREVIEW/PROGRAM location sent in recall commands, unlike the id-based callback,
                // which goes by A/B.
                if ( Functions.TestForTrue  ( ( Functions.Find( "PREVIEW" , RESP.dataElts[ 2 ] ))  ) ) 
                    {
                    __context__.SourceCodeLine = 181;
                    // The target number indexes the screen or aux feedback directly; it is not
                    // shifted by the offset, unlike preset slots.
                    if ( Functions.TestForTrue  ( ( ISSCREEN )  ) ) 
                        { 
                        __context__.SourceCodeLine = 182;
                        SCREENPREVPRESET_FB [ INDEX] . Value = (ushort) ( PRESET ) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 184;
                        AUXPREVPRESET_FB [ INDEX] . Value = (ushort) ( PRESET ) ; 
                        }
                    
                    } 
                
                else 
                    { 
                    // Any location without PREVIEW in it is treated as program, so only the two
                    // literals sent by the recall handlers are expected here.
                    __context__.SourceCodeLine = 188;
                    if ( Functions.TestForTrue  ( ( ISSCREEN )  ) ) 
                        { 
                        __context__.SourceCodeLine = 189;
                        SCREENPRGPRESET_FB [ INDEX] . Value = (ushort) ( PRESET ) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 191;
                        AUXPROGRAMPRESET_FB [ INDEX] . Value = (ushort) ( PRESET ) ; 
                        }
                    
                    } 
                
                } 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
        }
        
    /// <summary>
    /// Handles isNotModified reports for both screens and auxes. dataElts[0] is $screen or
    /// $auxiliary, dataElts[1] the target name such as S3 and dataElts[2] the A/B side. The stored
    /// T-bar letters decide which of the two modified feedbacks the value lands on.
    /// </summary>
    public void PRESETMODIFICATIONCALLBACK( libAnalogway.ResponseStruct RESP )
        {
        ushort INDEX = 0;
        ushort ISVALID = 0;
        ushort ISSCREEN = 0;
        
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 200;
            // A non-zero result means the frame path contains $screen; otherwise the response is
            // for an auxiliary.
            ISSCREEN = (ushort) ( Functions.Find( "$screen" , RESP.frame ) ) ; 
            __context__.SourceCodeLine = 201;
            // The device reports isNotModified, so a false value means the preset was modified,
            // and that is what drives the MODIFIED feedbacks.
            ISVALID = (ushort) ( libAnalogway.AnalogwayInterface.isValueFalse( (RESP.value).ToString() ) ) ; 
            __context__.SourceCodeLine = 203;
            // A report with fewer than three matched values carries no side letter, so it changes
            // nothing.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( RESP.count >= 3 ))  ) ) 
                { 
                __context__.SourceCodeLine = 205;
                // Atoi reads the number from a name such as A4, so INDEX is the aux or screen
                // number that indexes both the T-bar list and the feedback arrays.
                INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 1 ] ) ) ; 
                __context__.SourceCodeLine = 206;
                // dataElts[2] holds the A/B location. It is matched against the stored T-bar
                // preview letter of the screen or aux to decide whether the flag belongs to preview
                // or program. Until a transition report arrives, the stored letters are whatever
                // STTBAR starts with.
                if ( Functions.TestForTrue  ( ( Functions.Find( ( Functions.TestForTrue( ISSCREEN ) ? SCREENTBARPOSITIONLIST : AUXTBARPOSITIONLIST ) [ INDEX] . PREVIEW , RESP.dataElts[ 2 ] ))  ) ) 
                    {
                    __context__.SourceCodeLine = 208;
                    if ( Functions.TestForTrue  ( ( ISSCREEN )  ) ) 
                        { 
                        __context__.SourceCodeLine = 209;
                        SCREENPREVIEWPRESETMODIFIED_FB [ INDEX] . Value = (ushort) ( ISVALID ) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 211;
                        AUXPREVIEWPRESETMODIFIED_FB [ INDEX] . Value = (ushort) ( ISVALID ) ; 
                        }
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 213;
                    // If the reported side matches neither stored letter, the flag is dropped and
                    // neither feedback changes.
                    if ( Functions.TestForTrue  ( ( Functions.Find( ( Functions.TestForTrue( ISSCREEN ) ? SCREENTBARPOSITIONLIST : AUXTBARPOSITIONLIST ) [ INDEX] . PROGRAM , RESP.dataElts[ 2 ] ))  ) ) 
                        {
                        __context__.SourceCodeLine = 215;
                        if ( Functions.TestForTrue  ( ( ISSCREEN )  ) ) 
                            { 
                            __context__.SourceCodeLine = 216;
                            SCREENPROGRAMPRESETMODIFIED_FB [ INDEX] . Value = (ushort) ( ISVALID ) ; 
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 218;
                            AUXPROGRAMPRESETMODIFIED_FB [ INDEX] . Value = (ushort) ( ISVALID ) ; 
                            }
                        
                        }
                    
                    }
                
                } 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
        }
        
    /// <summary>
    /// Handles isValid answers to the refresh poll. dataElts[0] is the device slot number; the
    /// answer sets AVAILABLE_FB for that slot and, for a valid slot, chains three more gets whose
    /// answers arrive in LABELCALLBACK, WIDTHCALLBACK and HEIGHTCALLBACK.
    /// </summary>
    public void ISVALIDCALLBACK( libAnalogway.ResponseStruct RESP )
        {
        ushort INDEX = 0;
        ushort OUTINDEX = 0;
        
        CrestronString TEMPSTRING;
        TEMPSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 256, this);
        
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 227;
            // The slot number is the raw device preset, not yet shifted by the offset.
            INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
            __context__.SourceCodeLine = 228;
            // The slot must lie in (offset, MAXSCREENPRESET], or else OUTINDEX would be 0 or past
            // the 100 outputs. With an offset of 0 the range is 1..100.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.TestForTrue( Functions.BoolToInt( INDEX <= SCREENAUXPRESETOFFSET.Value )) || Functions.TestForTrue( Functions.BoolToInt( INDEX > MAXSCREENPRESET ))) ))  ) ) 
                { 
                __context__.SourceCodeLine = 229;
                return;
                } 
            
            __context__.SourceCodeLine = 230;
            // The device slot number is shifted down by the offset to get the 1-based panel slot.
            // For example, with an offset of 100, device preset 101 maps to AVAILABLE_FB[1] and
            // preset 200 to AVAILABLE_FB[100].
            OUTINDEX = (ushort) ( INDEX - SCREENAUXPRESETOFFSET.Value ) ; 
            __context__.SourceCodeLine = 231;
            // AVAILABLE_FB is written before the follow-up gets are sent, so the check below reads
            // the value just set and APPLYRECALLPRESET sees the new state.
            AVAILABLE_FB [ OUTINDEX] . Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( (RESP.value).ToString() )) ; 
            __context__.SourceCodeLine = 232;
            // Label, width and height are queried only for presets the device reports as valid.
            // Slots that become invalid keep their last label and size.
            if ( Functions.TestForTrue  ( ( AVAILABLE_FB[ OUTINDEX ] .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 235;
                // The follow-up requests use the unshifted device slot INDEX, because the device
                // addresses presets by their own numbers; the answers are shifted again in their
                // callbacks.
                MakeString ( TEMPSTRING , "DeviceObject/presetBank/$bank/@items/{0:d}/control/@props/label", INDEX) ; 
                __context__.SourceCodeLine = 236;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (TEMPSTRING).ToString() )) ; 
                __context__.SourceCodeLine = 238;
                MakeString ( TEMPSTRING , "DeviceObject/presetBank/$bank/@items/{0:d}/status/@props/screenAuxWidth", INDEX) ; 
                __context__.SourceCodeLine = 239;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (TEMPSTRING).ToString() )) ; 
                __context__.SourceCodeLine = 241;
                MakeString ( TEMPSTRING , "DeviceObject/presetBank/$bank/@items/{0:d}/status/@props/screenAuxHeight", INDEX) ; 
                __context__.SourceCodeLine = 242;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (TEMPSTRING).ToString() )) ; 
                } 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
        }
        
    /// <summary>
    /// Writes the label of a preset slot to LABEL_FB. dataElts[0] is the device slot, which must
    /// lie in offset+1..MAXSCREENPRESET, so reports for slots owned by another instance are
    /// skipped.
    /// </summary>
    public void LABELCALLBACK( libAnalogway.ResponseStruct RESP )
        {
        ushort INDEX = 0;
        
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 248;
            INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
            __context__.SourceCodeLine = 249;
            // This condition is the inverse of the reject test in ISVALIDCALLBACK: with an offset
            // of 100 and a maximum of 200, slot 150 passes and becomes label index 50.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.TestForTrue( Functions.BoolToInt( INDEX > SCREENAUXPRESETOFFSET.Value )) && Functions.TestForTrue( Functions.BoolToInt( INDEX <= MAXSCREENPRESET ))) ))  ) ) 
                { 
                __context__.SourceCodeLine = 251;
                // The slot is translated to a panel index only after the range check, so it always
                // falls in 1..100.
                INDEX -= (ushort) ( SCREENAUXPRESETOFFSET.Value ) ; 
                __context__.SourceCodeLine = 252;
                ((Crestron.Logos.SplusObjects.CrestronString)LABEL_FB[ INDEX ])  .UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( (RESP.value).ToString() )  ) ; 
                } 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
        }
        
    /// <summary>
    /// Stores the width reported for a preset slot, using the same range check and offset shift as
    /// LABELCALLBACK.
    /// </summary>
    public void WIDTHCALLBACK( libAnalogway.ResponseStruct RESP )
        {
        ushort INDEX = 0;
        
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 258;
            INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
            __context__.SourceCodeLine = 259;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.TestForTrue( Functions.BoolToInt( INDEX > SCREENAUXPRESETOFFSET.Value )) && Functions.TestForTrue( Functions.BoolToInt( INDEX <= MAXSCREENPRESET ))) ))  ) ) 
                { 
                __context__.SourceCodeLine = 261;
                INDEX -= (ushort) ( SCREENAUXPRESETOFFSET.Value ) ; 
                __context__.SourceCodeLine = 262;
                // Atoi takes the number from the reported value and the result is cast to ushort,
                // so a width of 1920 shows as 1920 on the analog output.
                PRESETSCREENWIDTH_FB [ INDEX] . Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
                } 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
        }
        
    /// <summary>
    /// Stores the reported height of a preset slot, mirroring WIDTHCALLBACK with
    /// PRESET_SCREENHEIGHT_FB.
    /// </summary>
    public void HEIGHTCALLBACK( libAnalogway.ResponseStruct RESP )
        {
        ushort INDEX = 0;
        
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 268;
            INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
            __context__.SourceCodeLine = 269;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.TestForTrue( Functions.BoolToInt( INDEX > SCREENAUXPRESETOFFSET.Value )) && Functions.TestForTrue( Functions.BoolToInt( INDEX <= MAXSCREENPRESET ))) ))  ) ) 
                { 
                __context__.SourceCodeLine = 271;
                INDEX -= (ushort) ( SCREENAUXPRESETOFFSET.Value ) ; 
                __context__.SourceCodeLine = 272;
                PRESET_SCREENHEIGHT_FB [ INDEX] . Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
                } 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
        }
        
    /// <summary>
    /// Handles isLoading reports for any slot, target and side, because the template matches both
    /// $screen and $auxiliary paths.
    /// </summary>
    public void RECALLINGCALLBACK( libAnalogway.ResponseStruct RESP )
        {
        
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 277;
            // This is a single flag shared by every screen and aux; it follows the most recent
            // isLoading report.
            RECALLING_FB.Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( (RESP.value).ToString() )) ; 
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
        }
        
    /// <summary>
    /// Handles transition reports for a screen or aux. dataElts[0] is the item name such as S2 or
    /// A5, read by Atoi. AT_DOWN sets preview B and program A, AT_UP the reverse; any other value
    /// leaves the letters untouched and CHANGEBAR at 0. Example: stored preview A, report AT_DOWN
    /// for S2, so CHANGEBAR is 1, the letters become B/A, and screen 2's preview and program
    /// feedbacks swap.
    /// </summary>
    public void TBARSTATECALLBACK( libAnalogway.ResponseStruct RESP )
        {
        ushort IDX = 0;
        ushort CHANGEBAR = 0;
        ushort SCREENINDEX = 0;
        
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 284;
            IDX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
            __context__.SourceCodeLine = 285;
            // Find returns a 1-based position, so any non-zero result means the frame path names
            // an S item, i.e. a screen; otherwise the item is treated as an auxiliary.
            SCREENINDEX = (ushort) ( Functions.Find( "/S" , RESP.frame ) ) ; 
            __context__.SourceCodeLine = 286;
            // Index 0 would address the unused entry 0 of the T-bar lists, so it is reported and
            // ignored.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( IDX == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 288;
                WARN (  __context__ , "Tbar state index is 0", "" ) ; 
                __context__.SourceCodeLine = 289;
                return;
                } 
            
            __context__.SourceCodeLine = 291;
            // Screens update SCREENTBARPOSITIONLIST and the screen feedbacks; the else branch does
            // the same for auxes with AUXTBARPOSITIONLIST and the aux feedbacks.
            if ( Functions.TestForTrue  ( ( SCREENINDEX)  ) ) 
                {
                __context__.SourceCodeLine = 293;
                if ( Functions.TestForTrue  ( ( Functions.Find( "AT_DOWN" , RESP.value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 295;
                    // On AT_DOWN the preview side is B and program is A. CHANGEBAR records whether
                    // this is a flip from the stored state, so the preview/program preset swap
                    // below runs only on an actual change and not on repeated reports.
                    CHANGEBAR = (ushort) ( Functions.BoolToInt( SCREENTBARPOSITIONLIST [ IDX] . PREVIEW  !=  "B" ) ) ; 
                    __context__.SourceCodeLine = 296;
                    SCREENTBARPOSITIONLIST [ IDX] . PREVIEW  = (string) ( "B" ) ; 
                    __context__.SourceCodeLine = 297;
                    SCREENTBARPOSITIONLIST [ IDX] . PROGRAM  = (string) ( "A" ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 299;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "AT_UP" , RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 301;
                        CHANGEBAR = (ushort) ( Functions.BoolToInt( SCREENTBARPOSITIONLIST [ IDX] . PREVIEW  !=  "A" ) ) ; 
                        __context__.SourceCodeLine = 302;
                        SCREENTBARPOSITIONLIST [ IDX] . PREVIEW  = (string) ( "A" ) ; 
                        __context__.SourceCodeLine = 303;
                        SCREENTBARPOSITIONLIST [ IDX] . PROGRAM  = (string) ( "B" ) ; 
                        }
                    
                    
                    }
                
                __context__.SourceCodeLine = 305;
                // After a take, the preset that was on preview is now on program and the reverse,
                // so the two feedbacks are exchanged through CHANGEBAR, which is reused as a
                // temporary.
                if ( Functions.TestForTrue  ( ( CHANGEBAR)  ) ) 
                    {
                    __context__.SourceCodeLine = 307;
                    CHANGEBAR = (ushort) ( SCREENPREVPRESET_FB[ IDX ] .Value) ; 
                    __context__.SourceCodeLine = 308;
                    SCREENPREVPRESET_FB [ IDX] . Value = (ushort) ( SCREENPRGPRESET_FB[ IDX ] .Value) ; 
                    __context__.SourceCodeLine = 309;
                    SCREENPRGPRESET_FB [ IDX] . Value = (ushort) ( CHANGEBAR ) ; 
                    }
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 314;
                if ( Functions.TestForTrue  ( ( Functions.Find( "AT_DOWN" , RESP.value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 316;
                    CHANGEBAR = (ushort) ( Functions.BoolToInt( AUXTBARPOSITIONLIST [ IDX] . PREVIEW  !=  "B" ) ) ; 
                    __context__.SourceCodeLine = 317;
                    AUXTBARPOSITIONLIST [ IDX] . PREVIEW  = (string) ( "B" ) ; 
                    __context__.SourceCodeLine = 318;
                    AUXTBARPOSITIONLIST [ IDX] . PROGRAM  = (string) ( "A" ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 320;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "AT_UP" , RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 322;
                        CHANGEBAR = (ushort) ( Functions.BoolToInt( AUXTBARPOSITIONLIST [ IDX] . PREVIEW  !=  "A" ) ) ; 
                        __context__.SourceCodeLine = 323;
                        AUXTBARPOSITIONLIST [ IDX] . PREVIEW  = (string) ( "A" ) ; 
                        __context__.SourceCodeLine = 324;
                        AUXTBARPOSITIONLIST [ IDX] . PROGRAM  = (string) ( "B" ) ; 
                        }
                    
                    
                    }
                
                __context__.SourceCodeLine = 326;
                if ( Functions.TestForTrue  ( ( CHANGEBAR)  ) ) 
                    {
                    __context__.SourceCodeLine = 328;
                    CHANGEBAR = (ushort) ( AUXPREVPRESET_FB[ IDX ] .Value) ; 
                    __context__.SourceCodeLine = 329;
                    AUXPREVPRESET_FB [ IDX] . Value = (ushort) ( AUXPROGRAMPRESET_FB[ IDX ] .Value) ; 
                    __context__.SourceCodeLine = 330;
                    AUXPROGRAMPRESET_FB [ IDX] . Value = (ushort) ( CHANGEBAR ) ; 
                    }
                
                } 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
        }
        
    /// <summary>
    /// Handles preset id reports for the A and B sides of a screen or aux. dataElts[1] is the
    /// target name, read by Atoi into PRESET, which here holds the target number; dataElts[2] is A
    /// or B. The id is written to preview or program feedback according to the stored T-bar letter.
    /// Example: screen 2 with stored preview B and a B-side id of 105 sets SCREENPREVPRESET_FB[2]
    /// to 105.
    /// </summary>
    public void LASTPRESETCALLEDCALLBACK( libAnalogway.ResponseStruct RESP )
        {
        ushort PRESET = 0;
        ushort INDEX = 0;
        ushort ISPREVIEW = 0;
        ushort SOURCEVALUE = 0;
        
        CrestronString TMP;
        TMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 32, this);
        
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 341;
            // ISPREVIEW is non-zero when the frame contains $screen, which selects the screen list
            // and outputs; otherwise the aux ones are used.
            ISPREVIEW = (ushort) ( Functions.Find( "$screen" , RESP.frame ) ) ; 
            __context__.SourceCodeLine = 342;
            // The name is copied into a 32-character buffer before Atoi reads its digits.
            TMP  .UpdateValue ( RESP . dataElts [ 1 ]  ) ; 
            __context__.SourceCodeLine = 343;
            PRESET = (ushort) ( Functions.Atoi( TMP ) ) ; 
            __context__.SourceCodeLine = 344;
            // The id value is signed; a negative id wraps when cast to ushort.
            SOURCEVALUE = (ushort) ( libAnalogway.AnalogwayInterface.getSignedValueFromString( (RESP.value).ToString() )) ; 
            __context__.SourceCodeLine = 345;
            if ( Functions.TestForTrue  ( ( ISPREVIEW)  ) ) 
                { 
                __context__.SourceCodeLine = 347;
                // Here dataElts[1] is the screen or aux number and not a preset. The A/B location
                // is compared with the current preview letter to choose which feedback receives
                // the preset id.
                INDEX = (ushort) ( Functions.Find( SCREENTBARPOSITIONLIST [ PRESET] . PREVIEW , RESP.dataElts[ 2 ] ) ) ; 
                __context__.SourceCodeLine = 348;
                // A side that does not match the preview letter is written to program, so unlike
                // PRESETMODIFICATIONCALLBACK this handler changes one of the two feedbacks on
                // every report.
                if ( Functions.TestForTrue  ( ( INDEX)  ) ) 
                    { 
                    __context__.SourceCodeLine = 349;
                    SCREENPREVPRESET_FB [ PRESET] . Value = (ushort) ( SOURCEVALUE ) ; 
                    }
                
                else 
                    { 
                    __context__.SourceCodeLine = 351;
                    SCREENPRGPRESET_FB [ PRESET] . Value = (ushort) ( SOURCEVALUE ) ; 
                    }
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 355;
                INDEX = (ushort) ( Functions.Find( AUXTBARPOSITIONLIST [ PRESET] . PREVIEW , RESP.dataElts[ 2 ] ) ) ; 
                __context__.SourceCodeLine = 356;
                if ( Functions.TestForTrue  ( ( INDEX)  ) ) 
                    { 
                    __context__.SourceCodeLine = 357;
                    AUXPREVPRESET_FB [ PRESET] . Value = (ushort) ( SOURCEVALUE ) ; 
                    }
                
                else 
                    { 
                    __context__.SourceCodeLine = 359;
                    AUXPROGRAMPRESET_FB [ PRESET] . Value = (ushort) ( SOURCEVALUE ) ; 
                    }
                
                }
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
        }
        
    /// <summary>
    /// Stores the label of a layer preset; dataElts[0] is the layer number, used directly as the
    /// index into LAYERPRESETLABEL_TXT without any offset.
    /// </summary>
    public void LAYERPRESETLABELCALLBACK( libAnalogway.ResponseStruct RESP )
        {
        ushort INDEX = 0;
        
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 365;
            // The layer index is not range-checked; LAYERPRESETLABEL_TXT has entries 1..50,
            // matching the 50 layers polled by refresh.
            INDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
            __context__.SourceCodeLine = 366;
            ((Crestron.Logos.SplusObjects.CrestronString)LAYERPRESETLABEL_TXT[ INDEX ])  .UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( (RESP.value).ToString() )  ) ; 
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
        }
        
    private void APPLYRECALLPRESET (  Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort ISSCREEN , ushort SCREENINDEX , ushort PRESETINDEX , CrestronString LOCATION ) 
        {
        CrestronString CMD;
        CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 256, this);
        	
        CrestronString NAME;
        NAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 32, this);
        
        
        __context__.SourceCodeLine = 375;
        // Recall is refused outside offset+1..MAXSCREENPRESET, checked first, or unless the slot
        // was last reported available by ISVALIDCALLBACK, so a refresh must have run first. The
        // index is the panel slot, meaning preset minus offset.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.TestForTrue( Functions.BoolToInt( PRESETINDEX <= SCREENAUXPRESETOFFSET.Value )) || Functions.TestForTrue( Functions.BoolToInt( PRESETINDEX > MAXSCREENPRESET )) || Functions.TestForTrue( Functions.Not( AVAILABLE_FB[ (PRESETINDEX - SCREENAUXPRESETOFFSET.Value) ] .Value))) ))  ) ) 
            { 
            __context__.SourceCodeLine = 377;
            ERR (  __context__ , "Preset is not available", "" ) ; 
            __context__.SourceCodeLine = 378;
            return;
            } 
        
        __context__.SourceCodeLine = 380;
        if ( Functions.TestForTrue  ( ( ISSCREEN)  ) ) 
            { 
            __context__.SourceCodeLine = 382;
            // NAME has room for 32 characters, which fits S followed by any ushort number.
            NAME  .UpdateValue ( "S" + Functions.ItoA (  (int) ( SCREENINDEX ) )  ) ; 
            __context__.SourceCodeLine = 383;
            // The path addresses the target as S<n> for screens or A<n> for auxes, and LOCATION is
            // PREVIEW or PROGRAM. Setting xRequest to true triggers the load.
            CMD  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/presetBank/control/load/$slot/@items/" + Functions.ItoA (  (int) ( PRESETINDEX ) ) + "/$screen/@items/" + NAME + "/$preset/@items/" + LOCATION + "/@props/xRequest\",\"value\":true}"  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 387;
            NAME  .UpdateValue ( "A" + Functions.ItoA (  (int) ( SCREENINDEX ) )  ) ; 
            __context__.SourceCodeLine = 388;
            CMD  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/presetBank/control/load/$slot/@items/" + Functions.ItoA (  (int) ( PRESETINDEX ) ) + "/$auxiliary/@items/" + NAME + "/$preset/@items/" + LOCATION + "/@props/xRequest\",\"value\":true}"  ) ; 
            }
        
        __context__.SourceCodeLine = 390;
        // Recall only sends; the feedback outputs change later, when the device reports back
        // through the registered callbacks.
        SENDTODEVICE (  __context__ , CMD ) ; 
        
        }
        
    private void APPLYSAVEPRESET (  Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort ISSCREEN , ushort SCREENINDEX , ushort PRESETINDEX , CrestronString LOCATION ) 
        {
        CrestronString CMD;
        CMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 256, this);
        	
        
        __context__.SourceCodeLine = 395;
        // Save checks only the upper bound and not availability, so an empty slot can be written.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( PRESETINDEX > MAXSCREENPRESET ))  ) ) 
            { 
            __context__.SourceCodeLine = 397;
            ERR (  __context__ , "Preset is not available", "" ) ; 
            __context__.SourceCodeLine = 398;
            return;
            } 
        
        __context__.SourceCodeLine = 400;
        if ( Functions.TestForTrue  ( ( ISSCREEN)  ) ) 
            { 
            __context__.SourceCodeLine = 402;
            // The save path puts the screen before the slot, the reverse of the load path order.
            CMD  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/presetBank/control/save/$screen/@items/S" + Functions.ItoA (  (int) ( SCREENINDEX ) ) + "/$preset/@items/" + LOCATION + "/$slot/@items/" + Functions.ItoA (  (int) ( PRESETINDEX ) ) + "/@props/xRequest\", \"value\":true}"  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 406;
            CMD  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/presetBank/control/save/$auxiliary/@items/A" + Functions.ItoA (  (int) ( SCREENINDEX ) ) + "/$preset/@items/" + LOCATION + "/$slot/@items/" + Functions.ItoA (  (int) ( PRESETINDEX ) ) + "/@props/xRequest\", \"value\":true}"  ) ; 
            }
        
        __context__.SourceCodeLine = 408;
        // The save command goes out through the same paced send as every other request.
        SENDTODEVICE (  __context__ , CMD ) ; 
        
        }
        
    /// <summary>
    /// Polls the device for everything the module shows: isValid for each slot in the window, then
    /// transition, A/B ids and modified flags for every screen and aux, then the layer labels. That
    /// is 100 + 120 + 100 + 50 = 370 requests, each followed by SENDTODEVICE's pause, plus three
    /// more from ISVALIDCALLBACK for every valid slot. Answers arrive asynchronously in the
    /// registered callbacks.
    /// </summary>
    private void REFRESHINFOSFN (  Crestron.Logos.SplusObjects.SplusExecutionContext __context__ ) 
        {
        ushort I = 0;
        
        CrestronString REQUEST;
        REQUEST  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII , 256, this);
        
        ushort MINAUX = 0;
        
        
        __context__.SourceCodeLine = 416;
        // The first polled slot is one past the offset, matching the lower bound that every slot
        // callback rejects at or below.
        MINAUX = (ushort) ( (SCREENAUXPRESETOFFSET.Value + 1) ) ; 
        __context__.SourceCodeLine = 417;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( MINAUX ) ;
        // If the offset is 1000 or more, MAXSCREENPRESET is capped at 1000, so the start lies past
        // the end and the loop sends nothing. An offset of 999 polls only preset 1000.
        ushort __FN_FOREND_VAL__1 = (ushort)MAXSCREENPRESET; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        // Every valid slot from offset+1 to MAXSCREENPRESET is polled. For example, an offset of
        // 100 polls presets 101..200. Each answer arrives in ISVALIDCALLBACK, which fetches the
        // details.
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 419;
            MakeString ( REQUEST , "DeviceObject/presetBank/$bank/@items/{0:d}/status/@props/isValid", I) ; 
            __context__.SourceCodeLine = 420;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 417;
            } 
        
        __context__.SourceCodeLine = 422;
        ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__2 = (ushort) ( 24 ) ; 
        int __FN_FORSTEP_VAL__2 = (int)1; 
        // For each of the 24 screens, this asks for the transition state first, then the A/B
        // preset ids and modified flags. The ids are interpreted against the stored T-bar letters,
        // so the transition request comes first.
        for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
            { 
            __context__.SourceCodeLine = 424;
            // Transition state uses the $screenAuxGroup path with S-prefixed names, while the id
            // and modified paths below use $screen.
            REQUEST  .UpdateValue ( "DeviceObject/$screenAuxGroup/@items/S" + Functions.ItoA (  (int) ( I ) ) + "/status/@props/transition"  ) ; 
            __context__.SourceCodeLine = 425;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 426;
            REQUEST  .UpdateValue ( "DeviceObject/presetBank/status/presetId/$screen/@items/S" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/A/@props/id"  ) ; 
            __context__.SourceCodeLine = 427;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 428;
            REQUEST  .UpdateValue ( "DeviceObject/presetBank/status/presetId/$screen/@items/S" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/B/@props/id"  ) ; 
            __context__.SourceCodeLine = 429;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 430;
            REQUEST  .UpdateValue ( "DeviceObject/presetBank/status/presetId/$screen/@items/S" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/A/@props/isNotModified"  ) ; 
            __context__.SourceCodeLine = 431;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 432;
            REQUEST  .UpdateValue ( "DeviceObject/presetBank/status/presetId/$screen/@items/S" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/B/@props/isNotModified"  ) ; 
            __context__.SourceCodeLine = 433;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 422;
            } 
        
        __context__.SourceCodeLine = 435;
        ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__3 = (ushort) ( 20 ) ; 
        int __FN_FORSTEP_VAL__3 = (int)1; 
        // The 20 auxiliaries are polled the same way as the screens, with A-prefixed item names.
        for ( I  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (I  >= __FN_FORSTART_VAL__3) && (I  <= __FN_FOREND_VAL__3) ) : ( (I  <= __FN_FORSTART_VAL__3) && (I  >= __FN_FOREND_VAL__3) ) ; I  += (ushort)__FN_FORSTEP_VAL__3) 
            { 
            __context__.SourceCodeLine = 437;
            // Auxes use A-prefixed names in the transition path too, which is why
            // TBARSTATECALLBACK tells screens from auxes by searching for /S.
            REQUEST  .UpdateValue ( "DeviceObject/$screenAuxGroup/@items/A" + Functions.ItoA (  (int) ( I ) ) + "/status/@props/transition"  ) ; 
            __context__.SourceCodeLine = 438;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 439;
            REQUEST  .UpdateValue ( "DeviceObject/presetBank/status/presetId/$auxiliary/@items/A" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/A/@props/id"  ) ; 
            __context__.SourceCodeLine = 440;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 441;
            REQUEST  .UpdateValue ( "DeviceObject/presetBank/status/presetId/$auxiliary/@items/A" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/B/@props/id"  ) ; 
            __context__.SourceCodeLine = 442;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 443;
            REQUEST  .UpdateValue ( "DeviceObject/presetBank/status/presetId/$auxiliary/@items/A" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/A/@props/isNotModified"  ) ; 
            __context__.SourceCodeLine = 444;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 445;
            REQUEST  .UpdateValue ( "DeviceObject/presetBank/status/presetId/$auxiliary/@items/A" + Functions.ItoA (  (int) ( I ) ) + "/$preset/@items/B/@props/isNotModified"  ) ; 
            __context__.SourceCodeLine = 446;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 435;
            } 
        
        __context__.SourceCodeLine = 448;
        ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__4 = (ushort) ( 50 ) ; 
        int __FN_FORSTEP_VAL__4 = (int)1; 
        // The labels of the 50 layer presets fill LAYERPRESETLABEL_TXT[1..50].
        for ( I  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (I  >= __FN_FORSTART_VAL__4) && (I  <= __FN_FOREND_VAL__4) ) : ( (I  <= __FN_FORSTART_VAL__4) && (I  >= __FN_FOREND_VAL__4) ) ; I  += (ushort)__FN_FORSTEP_VAL__4) 
            { 
            __context__.SourceCodeLine = 450;
            // Layer labels go through layerBank rather than presetBank; their answers reach
            // LAYERPRESETLABELCALLBACK.
            REQUEST  .UpdateValue ( "DeviceObject/layerBank/$bank/@items/" + Functions.ItoA (  (int) ( I ) ) + "/control/@props/label"  ) ; 
            __context__.SourceCodeLine = 451;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( (REQUEST).ToString() )) ; 
            __context__.SourceCodeLine = 448;
            } 
        
        
        }
        
    /// <summary>
    /// Entry point for the library's refresh request. It sets up the execution context that library
    /// threads need before running the same refresh as the panel button.
    /// </summary>
    public void REFRESHINFOSCALLBACK (  )
        {
        
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 454;
            REFRESHINFOSFN (  __context__  ) ; 
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
        }
        
    /// <summary>
    /// Runs a full refresh when the panel pushes REFRESHINFOS. Exceptions go to ObjectCatchHandler,
    /// and the finally block releases the signal event.
    /// </summary>
    object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )

        { 
        
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 460;
            // Both refresh paths share REFRESHINFOSFN, so a change to the polled paths affects
            // panel refresh and library refresh alike.
            REFRESHINFOSFN (  __context__  ) ; 
            
        
        }
        catch ( System.Exception __SPlusExeception__ )
        {
            ObjectCatchHandler ( __SPlusExeception__ ) ; 
        }
        finally
        {
            ObjectFinallyHandler ( __SignalEventArg__ ) ;
        }
        return this;
        
    }
    
/// <summary>
/// Saving mode lives on its own feedback output, so SAVINGMODE_FB is both the panel indication and
/// the state the four preset handlers read.
/// </summary>
object SAVEPRESET_CMD_OnPush_1 ( Object __EventInfo__ )

    { 
    
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 464;
        // Each push toggles saving mode. A second push before choosing a preset cancels it.
        SAVINGMODE_FB.Value = (ushort) ( Functions.Not( SAVINGMODE_FB.Value ) ) ; 
        
    
    }
    catch ( System.Exception __SPlusExeception__ )
    {
        ObjectCatchHandler ( __SPlusExeception__ ) ; 
    }
    finally
    {
        ObjectFinallyHandler ( __SignalEventArg__ ) ;
    }
    return this;
    
}
    
/// <summary>
/// Handles a preset choice for a screen's preview side. The changed array element gives the screen
/// number and its value the panel slot. In saving mode the choice becomes a save, otherwise a
/// recall; both receive the device preset number built from the slot.
/// </summary>
object SCREENPREVPRESET_CMD_OnChange_2 ( Object __EventInfo__ )

    { 
    
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        ushort PRESET = 0;
        
        
        __context__.SourceCodeLine = 470;
        // The index is 1..24, matching the screen names S1..S24 that APPLYRECALLPRESET and
        // APPLYSAVEPRESET build.
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 471;
        // The panel sends a 1-based slot and the offset turns it into the device preset number.
        // For example, slot 3 with an offset of 100 becomes preset 103. A value of 0 gives the
        // offset itself, which APPLYRECALLPRESET then refuses.
        PRESET = (ushort) ( (SCREENPREVPRESET_CMD[ INDEX ] .UshortValue + SCREENAUXPRESETOFFSET.Value) ) ; 
        __context__.SourceCodeLine = 472;
        // Saving mode is one-shot. It is cleared before the save is sent, so the next preset press
        // recalls again unless SAVEPRESET_CMD is pushed once more.
        if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
            {
            __context__.SourceCodeLine = 474;
            SAVINGMODE_FB.Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 475;
            // The 1 marks a screen, so the command path uses $screen and an S-prefixed name.
            APPLYSAVEPRESET (  __context__ , (ushort) ( 1 ), (ushort)( INDEX), (ushort)( PRESET), (CrestronString)"PREVIEW" ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 478;
            APPLYRECALLPRESET (  __context__ , (ushort) ( 1 ), (ushort)( INDEX), (ushort)( PRESET), (CrestronString)"PREVIEW" ) ; 
            }
        
        
    
    }
    catch ( System.Exception __SPlusExeception__ )
    {
        ObjectCatchHandler ( __SPlusExeception__ ) ; 
    }
    finally
    {
        ObjectFinallyHandler ( __SignalEventArg__ ) ;
    }
    return this;
    
}
    
/// <summary>
/// Same flow as the screen preview handler but with location PROGRAM, so the preset is loaded to or
/// saved from the program side of screen INDEX.
/// </summary>
object SCREENPRGPRESET_CMD_OnChange_3 ( Object __EventInfo__ )

    { 
    
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        ushort PRESET = 0;
        
        
        __context__.SourceCodeLine = 484;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 485;
        // For example, with an offset of 100, slot 7 on screen 2 becomes device preset 107.
        PRESET = (ushort) ( (SCREENPRGPRESET_CMD[ INDEX ] .UshortValue + SCREENAUXPRESETOFFSET.Value) ) ; 
        __context__.SourceCodeLine = 486;
        if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
            {
            __context__.SourceCodeLine = 488;
            SAVINGMODE_FB.Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 489;
            APPLYSAVEPRESET (  __context__ , (ushort) ( 1 ), (ushort)( INDEX), (ushort)( PRESET), (CrestronString)"PROGRAM" ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 492;
            APPLYRECALLPRESET (  __context__ , (ushort) ( 1 ), (ushort)( INDEX), (ushort)( PRESET), (CrestronString)"PROGRAM" ) ; 
            }
        
        
    
    }
    catch ( System.Exception __SPlusExeception__ )
    {
        ObjectCatchHandler ( __SPlusExeception__ ) ; 
    }
    finally
    {
        ObjectFinallyHandler ( __SignalEventArg__ ) ;
    }
    return this;
    
}
    
/// <summary>
/// Same flow for auxes: the index is 1..20 and the 0 passed as the first argument makes the command
/// path use $auxiliary and an A-prefixed name.
/// </summary>
object AUXPREVPRESET_CMD_OnChange_4 ( Object __EventInfo__ )

    { 
    
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        ushort PRESET = 0;
        
        
        __context__.SourceCodeLine = 498;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 499;
        PRESET = (ushort) ( (AUXPREVPRESET_CMD[ INDEX ] .UshortValue + SCREENAUXPRESETOFFSET.Value) ) ; 
        __context__.SourceCodeLine = 500;
        if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
            {
            __context__.SourceCodeLine = 502;
            SAVINGMODE_FB.Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 503;
            APPLYSAVEPRESET (  __context__ , (ushort) ( 0 ), (ushort)( INDEX), (ushort)( PRESET), (CrestronString)"PREVIEW" ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 506;
            APPLYRECALLPRESET (  __context__ , (ushort) ( 0 ), (ushort)( INDEX), (ushort)( PRESET), (CrestronString)"PREVIEW" ) ; 
            }
        
        
    
    }
    catch ( System.Exception __SPlusExeception__ )
    {
        ObjectCatchHandler ( __SPlusExeception__ ) ; 
    }
    finally
    {
        ObjectFinallyHandler ( __SignalEventArg__ ) ;
    }
    return this;
    
}
    
/// <summary>
/// Aux program handler, combining the aux path with location PROGRAM. Like the other three, it
/// clears saving mode before saving.
/// </summary>
object AUXPRGPRESET_CMD_OnChange_5 ( Object __EventInfo__ )

    { 
    
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INDEX = 0;
        ushort PRESET = 0;
        
        
        __context__.SourceCodeLine = 512;
        INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 513;
        PRESET = (ushort) ( (AUXPRGPRESET_CMD[ INDEX ] .UshortValue + SCREENAUXPRESETOFFSET.Value) ) ; 
        __context__.SourceCodeLine = 514;
        if ( Functions.TestForTrue  ( ( SAVINGMODE_FB.Value)  ) ) 
            {
            __context__.SourceCodeLine = 516;
            SAVINGMODE_FB.Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 517;
            APPLYSAVEPRESET (  __context__ , (ushort) ( 0 ), (ushort)( INDEX), (ushort)( PRESET), (CrestronString)"PROGRAM" ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 520;
            APPLYRECALLPRESET (  __context__ , (ushort) ( 0 ), (ushort)( INDEX), (ushort)( PRESET), (CrestronString)"PROGRAM" ) ; 
            }
        
        
    
    }
    catch ( System.Exception __SPlusExeception__ )
    {
        ObjectCatchHandler ( __SPlusExeception__ ) ; 
    }
    finally
    {
        ObjectFinallyHandler ( __SignalEventArg__ ) ;
    }
    return this;
    
}
    

/// <summary>
/// Runs once at startup. It waits for initialization, fixes the slot window, then fills one
/// CallbackRegister with templates, parser callbacks and the refresh callback, and hands it to
/// libAnalogway. Nothing reaches the callbacks until addFunctionRegister at the end.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
     Crestron.Logos.SplusObjects.CrestronString WILDMATCHER;
    
    
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            // A single register object collects all templates and callbacks for this module,
            // identified by its name.
            libAnalogway.parser.CallbackRegister REGISTER = new libAnalogway.parser.CallbackRegister();
            
            WILDMATCHER  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 531;
            REGISTER . name = (string) ( "AnalogwayScreenPreset" ) ; 
            __context__.SourceCodeLine = 532;
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 534;
            // The window is 100 slots starting just past the offset, capped at 1000. For example,
            // an offset of 50 gives 150, and an offset of 950 gives 1000, so only 50 slots are
            // reachable. This must be set before any callback or refresh uses it, which is why it
            // follows WaitForInitializationComplete.
            MAXSCREENPRESET = (ushort) ( Functions.Min( (SCREENAUXPRESETOFFSET.Value + 100), 1000 ) ) ; 
            __context__.SourceCodeLine = 539;
            // The callbacks read the text matched at each _?_VAL_!_ marker from dataElts, first
            // marker at index 0, so the order of markers here fixes the dataElts layout each
            // callback expects. The path is wrapped in literal quote characters.
            WILDMATCHER  .UpdateValue ( "\"DeviceObject/presetBank/control/load/$slot/@items/_?_VAL_!_/$screen/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/xRequest\""  ) ; 
            __context__.SourceCodeLine = 540;
            REGISTER.addParserTemplate( (WILDMATCHER).ToString()) ; 
            __context__.SourceCodeLine = 541;
            // Each parserFn assignment follows the template added just before it, so each
            // template/callback pair must stay in this order.
            REGISTER.parserFn = PRESETCALLEDCALLBACK; 
            __context__.SourceCodeLine = 543;
            WILDMATCHER  .UpdateValue ( "\"DeviceObject/presetBank/control/load/$slot/@items/_?_VAL_!_/$auxiliary/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/xRequest\""  ) ; 
            __context__.SourceCodeLine = 544;
            REGISTER.addParserTemplate( (WILDMATCHER).ToString()) ; 
            __context__.SourceCodeLine = 545;
            REGISTER.parserFn = PRESETCALLEDCALLBACK; 
            __context__.SourceCodeLine = 547;
            // The first marker matches $screen or $auxiliary, so this template serves screens and
            // auxes alike; the callback reads the target name at dataElts[1] and the side at
            // dataElts[2].
            WILDMATCHER  .UpdateValue ( "\"DeviceObject/presetBank/status/presetId/_?_VAL_!_/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/isNotModified\""  ) ; 
            __context__.SourceCodeLine = 548;
            REGISTER.addParserTemplate( (WILDMATCHER).ToString()) ; 
            __context__.SourceCodeLine = 549;
            REGISTER.parserFn = PRESETMODIFICATIONCALLBACK; 
            __context__.SourceCodeLine = 551;
            // A single marker captures the slot number, which the slot callbacks read from
            // dataElts[0].
            WILDMATCHER  .UpdateValue ( "\"DeviceObject/presetBank/$bank/@items/_?_VAL_!_/status/@props/isValid\""  ) ; 
            __context__.SourceCodeLine = 552;
            REGISTER.addParserTemplate( (WILDMATCHER).ToString()) ; 
            __context__.SourceCodeLine = 553;
            REGISTER.parserFn = ISVALIDCALLBACK; 
            __context__.SourceCodeLine = 555;
            WILDMATCHER  .UpdateValue ( "\"DeviceObject/presetBank/$bank/@items/_?_VAL_!_/control/@props/label\""  ) ; 
            __context__.SourceCodeLine = 556;
            REGISTER.addParserTemplate( (WILDMATCHER).ToString()) ; 
            __context__.SourceCodeLine = 557;
            REGISTER.parserFn = LABELCALLBACK; 
            __context__.SourceCodeLine = 559;
            WILDMATCHER  .UpdateValue ( "\"DeviceObject/presetBank/$bank/@items/_?_VAL_!_/status/@props/screenAuxWidth\""  ) ; 
            __context__.SourceCodeLine = 560;
            REGISTER.addParserTemplate( (WILDMATCHER).ToString()) ; 
            __context__.SourceCodeLine = 561;
            REGISTER.parserFn = WIDTHCALLBACK; 
            __context__.SourceCodeLine = 563;
            WILDMATCHER  .UpdateValue ( "\"DeviceObject/presetBank/$bank/@items/_?_VAL_!_/status/@props/screenAuxHeight\""  ) ; 
            __context__.SourceCodeLine = 564;
            REGISTER.addParserTemplate( (WILDMATCHER).ToString()) ; 
            __context__.SourceCodeLine = 565;
            REGISTER.parserFn = HEIGHTCALLBACK; 
            __context__.SourceCodeLine = 568;
            // With the $screen or $auxiliary segment itself a marker, this template catches
            // isLoading for every slot, target and side, which is why RECALLING_FB is a single
            // shared flag.
            WILDMATCHER  .UpdateValue ( "\"DeviceObject/presetBank/control/load/$slot/@items/_?_VAL_!_/_?_VAL_!_/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/isLoading\""  ) ; 
            __context__.SourceCodeLine = 569;
            REGISTER.addParserTemplate( (WILDMATCHER).ToString()) ; 
            __context__.SourceCodeLine = 570;
            REGISTER.parserFn = RECALLINGCALLBACK; 
            __context__.SourceCodeLine = 572;
            // The marker captures the S or A item name that TBARSTATECALLBACK reads from
            // dataElts[0].
            WILDMATCHER  .UpdateValue ( "\"DeviceObject/$screenAuxGroup/@items/_?_VAL_!_/status/@props/transition\""  ) ; 
            __context__.SourceCodeLine = 573;
            REGISTER.addParserTemplate( (WILDMATCHER).ToString()) ; 
            __context__.SourceCodeLine = 574;
            REGISTER.parserFn = TBARSTATECALLBACK; 
            __context__.SourceCodeLine = 576;
            // Layer labels have their own template, so their numbers never collide with preset
            // slot numbers in LABELCALLBACK.
            WILDMATCHER  .UpdateValue ( "\"DeviceObject/layerBank/$bank/@items/_?_VAL_!_/control/@props/label\""  ) ; 
            __context__.SourceCodeLine = 577;
            REGISTER.addParserTemplate( (WILDMATCHER).ToString()) ; 
            __context__.SourceCodeLine = 578;
            REGISTER.parserFn = LAYERPRESETLABELCALLBACK; 
            __context__.SourceCodeLine = 583;
            // This id path shares its prefix and shape with the isNotModified template except for
            // the last property name.
            WILDMATCHER  .UpdateValue ( "\"DeviceObject/presetBank/status/presetId/_?_VAL_!_/@items/_?_VAL_!_/$preset/@items/_?_VAL_!_/@props/id\""  ) ; 
            __context__.SourceCodeLine = 584;
            // This template is registered without a separate register call; the other templates
            // use addParserTemplate.
            REGISTER.addParserTemplateNoRegister( (WILDMATCHER).ToString()) ; 
            __context__.SourceCodeLine = 585;
            REGISTER.parserFn = LASTPRESETCALLEDCALLBACK; 
            __context__.SourceCodeLine = 588;
            // The library invokes this to request a full state refresh, for example on connection.
            REGISTER.retrieveInfoFn = REFRESHINFOSCALLBACK; 
            __context__.SourceCodeLine = 589;
            // Handing over the register is the final step, so all templates, callbacks and the
            // refresh function must be set before this call.
            libAnalogway.AnalogwayInterface.addFunctionRegister( REGISTER) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
    }
    

/// <summary>
/// Digital input joins: REFRESHINFOS is 0 and SAVEPRESET_CMD is 1.
/// </summary>
const uint REFRESHINFOS__DigitalInput__ = 0;
const uint SAVEPRESET_CMD__DigitalInput__ = 1;
/// <summary>
/// Analog input joins run back to back: screen preview 0..23, screen program 24..47, aux preview
/// 48..67 and aux program 68..87. Changing a count shifts every later base.
/// </summary>
const uint SCREENPREVPRESET_CMD__AnalogSerialInput__ = 0;
const uint SCREENPRGPRESET_CMD__AnalogSerialInput__ = 24;
const uint AUXPREVPRESET_CMD__AnalogSerialInput__ = 48;
const uint AUXPRGPRESET_CMD__AnalogSerialInput__ = 68;
/// <summary>
/// BUSY, RECALLING_FB and SAVINGMODE_FB take digital output joins 0, 1 and 2, ahead of the slot
/// flags.
/// </summary>
const uint BUSY__DigitalOutput__ = 0;
const uint RECALLING_FB__DigitalOutput__ = 1;
const uint SAVINGMODE_FB__DigitalOutput__ = 2;
/// <summary>
/// AVAILABLE_FB occupies digital outputs 3..102 and the modified arrays follow directly after, so
/// changing a count shifts every later join number.
/// </summary>
const uint AVAILABLE_FB__DigitalOutput__ = 3;
/// <summary>
/// Each base equals the previous base plus the previous array's size: 103 + 24 = 127, 127 + 24 =
/// 151, 151 + 20 = 171.
/// </summary>
const uint SCREENPREVIEWPRESETMODIFIED_FB__DigitalOutput__ = 103;
const uint SCREENPROGRAMPRESETMODIFIED_FB__DigitalOutput__ = 127;
const uint AUXPREVIEWPRESETMODIFIED_FB__DigitalOutput__ = 151;
const uint AUXPROGRAMPRESETMODIFIED_FB__DigitalOutput__ = 171;
/// <summary>
/// Analog and string outputs share this numbering: 0..23, 24..47, 48..67 and 68..87 for preset
/// feedback, then widths from 88, heights from 188, labels from 288 and layer labels from 388, each
/// block 100 or 50 long.
/// </summary>
const uint SCREENPREVPRESET_FB__AnalogSerialOutput__ = 0;
const uint SCREENPRGPRESET_FB__AnalogSerialOutput__ = 24;
const uint AUXPREVPRESET_FB__AnalogSerialOutput__ = 48;
const uint AUXPROGRAMPRESET_FB__AnalogSerialOutput__ = 68;
const uint PRESETSCREENWIDTH_FB__AnalogSerialOutput__ = 88;
const uint PRESET_SCREENHEIGHT_FB__AnalogSerialOutput__ = 188;
const uint LABEL_FB__AnalogSerialOutput__ = 288;
const uint LAYERPRESETLABEL_TXT__AnalogSerialOutput__ = 388;
/// <summary>
/// The parameter's value is subtracted from device preset numbers, so several module instances can
/// each cover their own 100-slot block.
/// </summary>
const uint SCREENAUXPRESETOFFSET__Parameter__ = 10;

/// <summary>
/// Panel inputs: two buttons and four arrays of preset choices indexed by screen or aux number.
/// </summary>
private Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
private Crestron.Logos.SplusObjects.DigitalInput SAVEPRESET_CMD;
private InOutArray<AnalogInput> SCREENPREVPRESET_CMD;
private InOutArray<AnalogInput> SCREENPRGPRESET_CMD;
private InOutArray<AnalogInput> AUXPREVPRESET_CMD;
private InOutArray<AnalogInput> AUXPRGPRESET_CMD;
private Crestron.Logos.SplusObjects.DigitalOutput BUSY;
private Crestron.Logos.SplusObjects.DigitalOutput RECALLING_FB;
/// <summary>
/// SAVINGMODE_FB is a one-shot mode flag: SAVEPRESET_CMD toggles it and any preset handler clears
/// it before saving.
/// </summary>
private Crestron.Logos.SplusObjects.DigitalOutput SAVINGMODE_FB;
/// <summary>
/// Written only by ISVALIDCALLBACK, and read by APPLYRECALLPRESET as the gate for recall, so a slot
/// stays unavailable until a refresh has reported it valid.
/// </summary>
private InOutArray<DigitalOutput> AVAILABLE_FB;
private InOutArray<DigitalOutput> SCREENPREVIEWPRESETMODIFIED_FB;
private InOutArray<DigitalOutput> SCREENPROGRAMPRESETMODIFIED_FB;
private InOutArray<DigitalOutput> AUXPREVIEWPRESETMODIFIED_FB;
private InOutArray<DigitalOutput> AUXPROGRAMPRESETMODIFIED_FB;
/// <summary>
/// These four arrays hold device preset numbers or ids per screen or aux. Three callbacks write
/// them, and TBARSTATECALLBACK swaps each preview/program pair when the T-bar flips.
/// </summary>
private InOutArray<AnalogOutput> SCREENPREVPRESET_FB;
private InOutArray<AnalogOutput> SCREENPRGPRESET_FB;
private InOutArray<AnalogOutput> AUXPREVPRESET_FB;
private InOutArray<AnalogOutput> AUXPROGRAMPRESET_FB;
private InOutArray<AnalogOutput> PRESETSCREENWIDTH_FB;
private InOutArray<AnalogOutput> PRESET_SCREENHEIGHT_FB;
private InOutArray<StringOutput> LABEL_FB;
private InOutArray<StringOutput> LAYERPRESETLABEL_TXT;
/// <summary>
/// Offset parameter; see its join constant for how it divides device presets between instances.
/// </summary>
private UShortParameter SCREENAUXPRESETOFFSET;
/// <summary>
/// Per-target A/B letters: TBARSTATECALLBACK writes PREVIEW and PROGRAM, and the modification and
/// id callbacks compare reported sides against them, so a missed transition report leaves those
/// callbacks sorting values to the wrong side.
/// </summary>
private STTBAR[] SCREENTBARPOSITIONLIST;
private STTBAR[] AUXTBARPOSITIONLIST;
/// <summary>
/// Stays 0 until FunctionMain sets it, so before then every slot callback rejects its input, since
/// no slot can be at most 0 and above the offset.
/// </summary>
private ushort MAXSCREENPRESET = 0;

[SplusVolatile]
private SplusNVRAM _SplusNVRAM = null;
/// <summary>
/// Wraps CEvent so its boolean results come back as 1 or 0 integers, in the style of the rest of
/// the class.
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
/// Same integer-returning wrapper for CMutex: WaitForMutex gives 1 when the mutex was obtained and
/// 0 otherwise.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}
 /// <summary>
 /// Returns 1 for a null reference and 0 otherwise, for code that tests integers rather than
 /// booleans.
 /// </summary>
 public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
}
}
