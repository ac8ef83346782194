/*
 * Routes audio source selections to destination feedback outputs, and turns the source codes that
 * destinations report back into names. Pushing NOSOURCE_CMD, an AUDIOIN_CMD input or a DANTEIN_CMD
 * input stores a source code in LASTSOURCE: 0, 1–16, or 513–520. Pushing a destination input on
 * AUDIOOUT_CMD, DANTEOUT_CMD or MVWOUT_CMD then copies that stored code to the matching analog
 * feedback output, so the source push has to come first. Separately, whenever an analog REAL_FB
 * input changes, GETRXNAME turns its code into a name from INPUTNAME or DANTEINNAME and drives the
 * matching NAME string output. LogosSplusInitialize builds every signal array and attaches the
 * handlers.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_AUDIOSOURCESELECTION
{
    /// <summary>
    /// LASTSOURCE is the only state shared between the push handlers. It persists across pushes, so
    /// several destinations pushed in a row all receive the same source.
    /// </summary>
    public class UserModuleClass_AUDIOSOURCESELECTION : SplusObject
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of the module.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital input signal numbers. Each array takes consecutive numbers from its base:
        /// NOSOURCE is 0, AUDIOIN 1–16, DANTEIN 17–24, AUDIOOUT 25–40, DANTEOUT 41–48 and MVWOUT
        /// 49–56, using the sizes set in LogosSplusInitialize.
        /// </summary>
        const uint NOSOURCE_CMD__DigitalInput__ = 0;
        const uint AUDIOIN_CMD__DigitalInput__ = 1;
        const uint DANTEIN_CMD__DigitalInput__ = 17;
        const uint AUDIOOUT_CMD__DigitalInput__ = 25;
        const uint DANTEOUT_CMD__DigitalInput__ = 41;
        const uint MVWOUT_CMD__DigitalInput__ = 49;
        /// <summary>
        /// Analog and string inputs share one numbering. The REAL_FB arrays use 0–15, 16–23 and
        /// 24–31, INPUTNAME uses 32–47 and DANTEINNAME 48–55. Resizing an array means moving the
        /// bases that follow it so the ranges stay apart.
        /// </summary>
        const uint AUDIOOUT_REAL_FB__AnalogSerialInput__ = 0;
        const uint DANTEOUT_REAL_FB__AnalogSerialInput__ = 16;
        const uint MVWOUT_REAL_FB__AnalogSerialInput__ = 24;
        const uint INPUTNAME__AnalogSerialInput__ = 32;
        const uint DANTEINNAME__AnalogSerialInput__ = 48;
        /// <summary>
        /// Outputs are numbered the same way: feedback analogs at 0–15, 16–23 and 24–31, and name
        /// strings at 32–47, 48–55 and 56–63.
        /// </summary>
        const uint AUDIOOUT_FB__AnalogSerialOutput__ = 0;
        const uint DANTEOUT_FB__AnalogSerialOutput__ = 16;
        const uint MVWOUT_FB__AnalogSerialOutput__ = 24;
        const uint AUDIOOUT_NAME__AnalogSerialOutput__ = 32;
        const uint DANTEOUT_NAME__AnalogSerialOutput__ = 48;
        const uint MVWOUT_NAME__AnalogSerialOutput__ = 56;
        
        /// <summary>
        /// Element counts are set in LogosSplusInitialize: 16 for the audio input and audio output
        /// arrays, 8 for the Dante and MVW arrays.
        /// </summary>
        DigitalInput NOSOURCE_CMD;
        InOutArray<DigitalInput> AUDIOIN_CMD;
        InOutArray<DigitalInput> DANTEIN_CMD;
        InOutArray<DigitalInput> AUDIOOUT_CMD;
        InOutArray<DigitalInput> DANTEOUT_CMD;
        InOutArray<DigitalInput> MVWOUT_CMD;
        InOutArray<AnalogInput> AUDIOOUT_REAL_FB;
        InOutArray<AnalogInput> DANTEOUT_REAL_FB;
        InOutArray<AnalogInput> MVWOUT_REAL_FB;
        InOutArray<StringInput> INPUTNAME;
        InOutArray<StringInput> DANTEINNAME;
        InOutArray<AnalogOutput> AUDIOOUT_FB;
        InOutArray<AnalogOutput> DANTEOUT_FB;
        InOutArray<AnalogOutput> MVWOUT_FB;
        InOutArray<StringOutput> AUDIOOUT_NAME;
        InOutArray<StringOutput> DANTEOUT_NAME;
        InOutArray<StringOutput> MVWOUT_NAME;

        /// <summary>
        /// Code of the most recently pushed source: 0 for none, 1–16 for an AUDIOIN input, and 512
        /// plus the position for a DANTEIN input. It starts at 0, so a destination pushed before
        /// any source receives 0.
        /// </summary>
        ushort LASTSOURCE = 0;
        ushort LASTINDEX = 0;
        
        SplusNVRAM _SplusNVRAM;

        /// <summary>
        /// Writes one trace line tagged with the module name, followed by both message parts
        /// separated by a space.
        /// </summary>
        private void LOG(SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
        {
        __context__.SourceCodeLine = 97;
        Trace( "[{0}]: {1} {2}\r\n",  "AudioSourceSelection" , MSG1 , MSG2 ) ; 
        
        }
        
    /// <summary>
    /// Same format as LOG, but the tag gets a -WARN suffix and a [WARNING] marker.
    /// </summary>
    private void WARN(SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
        {
        __context__.SourceCodeLine = 101;
        Trace( "[{0}-WARN] [WARNING]: {1} {2}\r\n",  "AudioSourceSelection" , MSG1 , MSG2 ) ; 
        
        }
        
    /// <summary>
    /// Same format as LOG, but the tag gets an -ERR suffix and an [ERROR] marker.
    /// </summary>
    private void ERR(SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2 )
        {
        __context__.SourceCodeLine = 105;
        Trace( "[{0}-ERR] [ERROR]: {1} {2}\r\n",  "AudioSourceSelection" , MSG1 , MSG2 ) ; 
        
        }
        
    /// <summary>
    /// Decodes a source code into a display name by range. Above 520 gives a fixed placeholder,
    /// 513–520 picks from DANTEINNAME, 1–16 picks from INPUTNAME, 17–512 gives the placeholder, and
    /// 0 gives an empty string.
    /// </summary>
    private CrestronString GETRXNAME( SplusExecutionContext __context__, ushort VALUE )
        {
            __context__.SourceCodeLine = 113;
            // This test has to run before the >512 test. Otherwise a value such as 600 would reach
            // the Dante branch with index 88, beyond the eight DANTEINNAME entries.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 520))  ) ) 
                { 
                __context__.SourceCodeLine = 115;
                return ( "Unhandled Valid Src" ) ; 
                } 
            
            __context__.SourceCodeLine = 117;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 512))  ) ) 
                { 
                __context__.SourceCodeLine = 119;
                // Example: 515 becomes 3, undoing the offset that DANTEIN_CMD_OnPush_2 adds, so
                // DANTEINNAME[3] names Dante input 3.
                VALUE = (ushort) ( (VALUE - 512) ) ; 
                __context__.SourceCodeLine = 120;
                return ( DANTEINNAME [ VALUE ] ) ; 
                } 
            
            __context__.SourceCodeLine = 122;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 0))  ) ) 
                { 
                __context__.SourceCodeLine = 124;
                // Only 1–16 map to INPUTNAME. Codes 17–512, including 512 itself, fall through to
                // the placeholder.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE <= 16))  ) ) 
                    { 
                    __context__.SourceCodeLine = 125;
                    return ( INPUTNAME [ VALUE ] ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 127;
                    return ( "Unhandled Valid Src" ) ; 
                    }
                
                } 
            
            else 
                {
                __context__.SourceCodeLine = 130;
                // Zero is the code stored by NOSOURCE_CMD_OnPush_0, so it clears the name output.
                return ( "" ) ; 
                }
            
        }
        
    /// <summary>
    /// Marks that no source is selected. A destination pushed next gets feedback 0, and if 0 comes
    /// back on a REAL_FB input, its name becomes empty.
    /// </summary>
    object NOSOURCE_CMD_OnPush_0 ( Object __EventInfo__ )
    
        { 
        // Each handler casts the event, starts the thread context and sends exceptions to
        // ObjectCatchHandler, with ObjectFinallyHandler run for the event in every case.
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            var __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 137;
            LASTSOURCE = (ushort) ( 0 ) ; 
            
        
        
    
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Stores the 1-based position of the pushed AUDIOIN input, 1–16, unchanged as the source code.
    /// </summary>
    object AUDIOIN_CMD_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            var __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 138;
            LASTSOURCE = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            
        
        
    
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Adds 512 to the Dante input position so its codes, 513–520, never collide with the audio
    /// input codes 1–16. GETRXNAME subtracts the 512 again.
    /// </summary>
    object DANTEIN_CMD_OnPush_2 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            var __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 139;
            LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) + 512) ) ; 
            
        
        
    
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Copies LASTSOURCE to the feedback output at the same position as the pushed destination.
    /// LASTSOURCE is not cleared, so pushing more destinations reuses the same source.
    /// </summary>
    object AUDIOOUT_CMD_OnPush_3 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            var __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 142;
            AUDIOOUT_FB [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )] . Value = (ushort) ( LASTSOURCE ) ; 
            
        
        
    
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Same as the audio output handler, writing into the 8-element Dante feedback array.
    /// </summary>
    object DANTEOUT_CMD_OnPush_4 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            var __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 143;
            DANTEOUT_FB [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )] . Value = (ushort) ( LASTSOURCE ) ; 
            
        
        
    
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Same as the audio output handler, writing into the 8-element MVW feedback array.
    /// </summary>
    object MVWOUT_CMD_OnPush_5 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            var __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 144;
            MVWOUT_FB [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ )] . Value = (ushort) ( LASTSOURCE ) ; 
            
        
        
    
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Refreshes one audio output's name whenever its reported code changes. The name follows this
    /// input, not the AUDIOOUT_FB value this module drives.
    /// </summary>
    object AUDIOOUT_REAL_FB_OnChange_6 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            var __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IND = 0;
            
            
            __context__.SourceCodeLine = 149;
            IND = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 150;
            // One index addresses both the REAL_FB input and the NAME output, because both arrays
            // hold 16 elements and are 1-based.
            AUDIOOUT_NAME [ IND]  . UpdateValue ( GETRXNAME (  __context__ , (ushort)( AUDIOOUT_REAL_FB[ IND ].UshortValue ) )  ) ; 
            
        
        
    
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Same as the audio output name refresh, over the 8 Dante outputs.
    /// </summary>
    object DANTEOUT_REAL_FB_OnChange_7 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            var __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IND = 0;
            
            
            __context__.SourceCodeLine = 155;
            IND = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 156;
            DANTEOUT_NAME [ IND]  . UpdateValue ( GETRXNAME (  __context__ , (ushort)( DANTEOUT_REAL_FB[ IND ].UshortValue ) )  ) ; 
            
        
        
    
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Same as the audio output name refresh, over the 8 MVW outputs.
    /// </summary>
    object MVWOUT_REAL_FB_OnChange_8 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            var __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort IND = 0;
            
            
            __context__.SourceCodeLine = 161;
            IND = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 162;
            MVWOUT_NAME [ IND]  . UpdateValue ( GETRXNAME (  __context__ , (ushort)( MVWOUT_REAL_FB[ IND ].UshortValue ) )  ) ; 
            
        
        
    
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// After startup it only waits for initialization. All further behaviour comes from the
    /// handlers registered in LogosSplusInitialize.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            var __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 169;
            WaitForInitializationComplete ( ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
        
    /// <summary>
    /// Creates each signal array and registers every element under its own signal number in the
    /// base class lists. Elements are stored at i+1, so the arrays are 1-based, matching the
    /// positions the handlers get from GetLastModifiedArrayIndex.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        NOSOURCE_CMD = new DigitalInput( NOSOURCE_CMD__DigitalInput__, this );
        m_DigitalInputList.Add( NOSOURCE_CMD__DigitalInput__, NOSOURCE_CMD );
        
        AUDIOIN_CMD = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            // Each element gets its own number, the base plus i, and is also given the array's
            // shared base.
            AUDIOIN_CMD[i+1] = new DigitalInput( AUDIOIN_CMD__DigitalInput__ + i, AUDIOIN_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( AUDIOIN_CMD__DigitalInput__ + i, AUDIOIN_CMD[i+1] );
        }
        
        DANTEIN_CMD = new InOutArray<DigitalInput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            DANTEIN_CMD[i+1] = new DigitalInput( DANTEIN_CMD__DigitalInput__ + i, DANTEIN_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DANTEIN_CMD__DigitalInput__ + i, DANTEIN_CMD[i+1] );
        }
        
        AUDIOOUT_CMD = new InOutArray<DigitalInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            AUDIOOUT_CMD[i+1] = new DigitalInput( AUDIOOUT_CMD__DigitalInput__ + i, AUDIOOUT_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( AUDIOOUT_CMD__DigitalInput__ + i, AUDIOOUT_CMD[i+1] );
        }
        
        DANTEOUT_CMD = new InOutArray<DigitalInput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            DANTEOUT_CMD[i+1] = new DigitalInput( DANTEOUT_CMD__DigitalInput__ + i, DANTEOUT_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DANTEOUT_CMD__DigitalInput__ + i, DANTEOUT_CMD[i+1] );
        }
        
        MVWOUT_CMD = new InOutArray<DigitalInput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            MVWOUT_CMD[i+1] = new DigitalInput( MVWOUT_CMD__DigitalInput__ + i, MVWOUT_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( MVWOUT_CMD__DigitalInput__ + i, MVWOUT_CMD[i+1] );
        }
        
        AUDIOOUT_REAL_FB = new InOutArray<AnalogInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            AUDIOOUT_REAL_FB[i+1] = new AnalogInput( AUDIOOUT_REAL_FB__AnalogSerialInput__ + i, AUDIOOUT_REAL_FB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( AUDIOOUT_REAL_FB__AnalogSerialInput__ + i, AUDIOOUT_REAL_FB[i+1] );
        }
        
        DANTEOUT_REAL_FB = new InOutArray<AnalogInput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            DANTEOUT_REAL_FB[i+1] = new AnalogInput( DANTEOUT_REAL_FB__AnalogSerialInput__ + i, DANTEOUT_REAL_FB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( DANTEOUT_REAL_FB__AnalogSerialInput__ + i, DANTEOUT_REAL_FB[i+1] );
        }
        
        MVWOUT_REAL_FB = new InOutArray<AnalogInput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            MVWOUT_REAL_FB[i+1] = new AnalogInput( MVWOUT_REAL_FB__AnalogSerialInput__ + i, MVWOUT_REAL_FB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( MVWOUT_REAL_FB__AnalogSerialInput__ + i, MVWOUT_REAL_FB[i+1] );
        }
        
        AUDIOOUT_FB = new InOutArray<AnalogOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            AUDIOOUT_FB[i+1] = new AnalogOutput( AUDIOOUT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( AUDIOOUT_FB__AnalogSerialOutput__ + i, AUDIOOUT_FB[i+1] );
        }
        
        DANTEOUT_FB = new InOutArray<AnalogOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            DANTEOUT_FB[i+1] = new AnalogOutput( DANTEOUT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( DANTEOUT_FB__AnalogSerialOutput__ + i, DANTEOUT_FB[i+1] );
        }
        
        MVWOUT_FB = new InOutArray<AnalogOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            MVWOUT_FB[i+1] = new AnalogOutput( MVWOUT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( MVWOUT_FB__AnalogSerialOutput__ + i, MVWOUT_FB[i+1] );
        }
        
        INPUTNAME = new InOutArray<StringInput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            // String inputs use the analog/serial input numbering, starting after the REAL_FB
            // ranges.
            INPUTNAME[i+1] = new StringInput( INPUTNAME__AnalogSerialInput__ + i, INPUTNAME__AnalogSerialInput__, 32, this );
            m_StringInputList.Add( INPUTNAME__AnalogSerialInput__ + i, INPUTNAME[i+1] );
        }
        
        DANTEINNAME = new InOutArray<StringInput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            DANTEINNAME[i+1] = new StringInput( DANTEINNAME__AnalogSerialInput__ + i, DANTEINNAME__AnalogSerialInput__, 32, this );
            m_StringInputList.Add( DANTEINNAME__AnalogSerialInput__ + i, DANTEINNAME[i+1] );
        }
        
        AUDIOOUT_NAME = new InOutArray<StringOutput>( 16, this );
        for( uint i = 0; i < 16; i++ )
        {
            AUDIOOUT_NAME[i+1] = new StringOutput( AUDIOOUT_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( AUDIOOUT_NAME__AnalogSerialOutput__ + i, AUDIOOUT_NAME[i+1] );
        }
        
        DANTEOUT_NAME = new InOutArray<StringOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            DANTEOUT_NAME[i+1] = new StringOutput( DANTEOUT_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( DANTEOUT_NAME__AnalogSerialOutput__ + i, DANTEOUT_NAME[i+1] );
        }
        
        MVWOUT_NAME = new InOutArray<StringOutput>( 8, this );
        for( uint i = 0; i < 8; i++ )
        {
            MVWOUT_NAME[i+1] = new StringOutput( MVWOUT_NAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( MVWOUT_NAME__AnalogSerialOutput__ + i, MVWOUT_NAME[i+1] );
        }
        
        
        // Source and destination inputs react only to pushes. Every element of an array shares one
        // handler, which tells elements apart by the last modified index.
        NOSOURCE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( NOSOURCE_CMD_OnPush_0, false ) );
        for( uint i = 0; i < 16; i++ )
            AUDIOIN_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIOIN_CMD_OnPush_1, false ) );
            
        for( uint i = 0; i < 8; i++ )
            DANTEIN_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEIN_CMD_OnPush_2, false ) );
            
        for( uint i = 0; i < 16; i++ )
            AUDIOOUT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( AUDIOOUT_CMD_OnPush_3, false ) );
            
        for( uint i = 0; i < 8; i++ )
            DANTEOUT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DANTEOUT_CMD_OnPush_4, false ) );
            
        for( uint i = 0; i < 8; i++ )
            MVWOUT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MVWOUT_CMD_OnPush_5, false ) );
            
        // Name outputs are refreshed on analog changes of the reported codes, not on any push.
        for( uint i = 0; i < 16; i++ )
            AUDIOOUT_REAL_FB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AUDIOOUT_REAL_FB_OnChange_6, false ) );
            
        for( uint i = 0; i < 8; i++ )
            DANTEOUT_REAL_FB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( DANTEOUT_REAL_FB_OnChange_7, false ) );
            
        for( uint i = 0; i < 8; i++ )
            MVWOUT_REAL_FB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( MVWOUT_REAL_FB_OnChange_8, false ) );
            
        // The NVRAM structure declares no members, and LASTSOURCE is not part of it.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to the base. Signal
    /// setup happens in LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_AUDIOSOURCESELECTION ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    #region STRUCTURE_SplusNVRAM
    /// <summary>
    /// NVRAM structure with no members.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    }
    
    #endregion
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, an integer truth value rather than a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool. Wait passes its
    /// millisecond timeout straight through.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps CMutex the same way, turning the bool from WaitForMutex into 1 or 0.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
    } // End of class UserModuleClass_AUDIOSOURCESELECTION
} // End of namespace
