/*
 * Mirrors the device inputs whose scope reads GLOBAL onto up to 16 numbered slots of SIMPL+
 * feedback, and turns slot-indexed pushes and analog changes into JSON replace requests for those
 * inputs. FunctionMain registers path templates with the libAnalogway parser, each paired with a
 * callback, plus a refresh function the library can call. A refresh empties INPUTSHAREDARRAY and
 * asks for the scope of inputs 1 to 256; each scope reply adds or removes one input and restarts
 * REFRESH_LIST_WAIT, so the per-slot queries run once the replies pause. Replies to those queries
 * reach the other callbacks, which turn the device input number back into a slot with getIndexOf
 * and drop anything not in the list. INPUTSHAREDARRAY and INPUTLABELLIST are shared by all these
 * paths, and slot n of every per-input array refers to the nth list entry.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_LIVEPREMIER_INPUTSSHARED_V5_0
{
    public class UserModuleClass_LIVEPREMIER_INPUTSSHARED_V5_0 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital input join bases. Each per-slot array adds the slot offset to its base, so
        /// HDCPTOGGLE_CMD takes joins 1 to 16, HDCPDEFAULT_CMD 17 to 32, and so on in steps of 16.
        /// REFRESHINFOS is the single join 0.
        /// </summary>
        const uint REFRESHINFOS__DigitalInput__ = 0;
        const uint HDCPTOGGLE_CMD__DigitalInput__ = 1;
        const uint HDCPDEFAULT_CMD__DigitalInput__ = 17;
        const uint FREEZETOGGLE_CMD__DigitalInput__ = 33;
        const uint BACKUPENABLEAUTOMODE_CMD__DigitalInput__ = 49;
        const uint BACKUPENABLEMANUALMODE_CMD__DigitalInput__ = 65;
        /// <summary>
        /// Analog and serial input bases. URLPREFIX__AnalogSerialInput__ equals 16, and
        /// LogosSplusInitialize also uses it as the element count of every 16-wide array. Changing
        /// it therefore resizes all those arrays, not just the URLPREFIX join.
        /// </summary>
        const uint BACKUPSLOT_CMD__AnalogSerialInput__ = 0;
        const uint URLPREFIX__AnalogSerialInput__ = 16;
        /// <summary>
        /// Digital output join bases. BUSY is the single join 0. The per-slot feedback arrays
        /// follow in blocks of 16 from join 1, ending with BACKUPAUTOMODEENABLED_FB at 129 to 144.
        /// </summary>
        const uint BUSY__DigitalOutput__ = 0;
        const uint AVAILABLE_FB__DigitalOutput__ = 1;
        const uint SIGNALPRESENCE_FB__DigitalOutput__ = 17;
        const uint HDCP_FB__DigitalOutput__ = 33;
        const uint FROZEN_FB__DigitalOutput__ = 49;
        const uint USEDINPROGRAM_FB__DigitalOutput__ = 65;
        const uint USEDINPREVIEW_FB__DigitalOutput__ = 81;
        const uint OUTOFCAPABILITIES_FB__DigitalOutput__ = 97;
        const uint BACKUPMODEENABLED_FB__DigitalOutput__ = 113;
        const uint BACKUPAUTOMODEENABLED_FB__DigitalOutput__ = 129;
        /// <summary>
        /// Analog and serial output bases. SHAREDINPUTCOUNT_FB is the single join 0, each per-slot
        /// array holds 16 joins from its base, and ERROR_TXT is a one-element array at 161.
        /// </summary>
        const uint SHAREDINPUTCOUNT_FB__AnalogSerialOutput__ = 0;
        const uint SIGNALWIDTH_FB__AnalogSerialOutput__ = 1;
        const uint SIGNALHEIGHT_FB__AnalogSerialOutput__ = 17;
        const uint INPUTVAL_FB__AnalogSerialOutput__ = 33;
        const uint BACKUPMODE_FB__AnalogSerialOutput__ = 49;
        const uint BACKUPSOURCE_FB__AnalogSerialOutput__ = 65;
        const uint FORMAT_FB__AnalogSerialOutput__ = 81;
        const uint LABEL_FB__AnalogSerialOutput__ = 97;
        const uint CAPABILITIES_FB__AnalogSerialOutput__ = 113;
        const uint INPUTURL_FB__AnalogSerialOutput__ = 129;
        const uint ACTIVESOURCE_FB__AnalogSerialOutput__ = 145;
        const uint ERROR_TXT__AnalogSerialOutput__ = 161;
        
        /// <summary>
        /// Every InOutArray below is 1-based, and element n belongs to the nth entry of
        /// INPUTSHAREDARRAY. The command handlers get n from GetLastModifiedArrayIndex, and the
        /// reply callbacks get n from getIndexOf.
        /// </summary>
        DigitalInput REFRESHINFOS;
        InOutArray<DigitalInput> HDCPTOGGLE_CMD;
        InOutArray<DigitalInput> HDCPDEFAULT_CMD;
        InOutArray<DigitalInput> FREEZETOGGLE_CMD;
        InOutArray<DigitalInput> BACKUPENABLEAUTOMODE_CMD;
        InOutArray<DigitalInput> BACKUPENABLEMANUALMODE_CMD;
        InOutArray<AnalogInput> BACKUPSLOT_CMD;
        InOutArray<StringInput> URLPREFIX;
        DigitalOutput BUSY;
        InOutArray<DigitalOutput> AVAILABLE_FB;
        InOutArray<DigitalOutput> SIGNALPRESENCE_FB;
        InOutArray<DigitalOutput> HDCP_FB;
        InOutArray<DigitalOutput> FROZEN_FB;
        InOutArray<DigitalOutput> USEDINPROGRAM_FB;
        InOutArray<DigitalOutput> USEDINPREVIEW_FB;
        InOutArray<DigitalOutput> OUTOFCAPABILITIES_FB;
        InOutArray<DigitalOutput> BACKUPMODEENABLED_FB;
        InOutArray<DigitalOutput> BACKUPAUTOMODEENABLED_FB;
        AnalogOutput SHAREDINPUTCOUNT_FB;
        InOutArray<AnalogOutput> SIGNALWIDTH_FB;
        InOutArray<AnalogOutput> SIGNALHEIGHT_FB;
        InOutArray<AnalogOutput> INPUTVAL_FB;
        InOutArray<AnalogOutput> BACKUPMODE_FB;
        InOutArray<AnalogOutput> BACKUPSOURCE_FB;
        InOutArray<StringOutput> FORMAT_FB;
        InOutArray<StringOutput> LABEL_FB;
        InOutArray<StringOutput> CAPABILITIES_FB;
        InOutArray<StringOutput> INPUTURL_FB;
        InOutArray<StringOutput> ACTIVESOURCE_FB;
        InOutArray<StringOutput> ERROR_TXT;
        /// <summary>
        /// Ordered list of device input numbers whose scope reply contained GLOBAL. A 1-based
        /// position in this list is the slot index for all feedback and command arrays. The
        /// callbacks treat a getIndexOf result of 0 as an input that is not in the list.
        /// </summary>
        libAnalogway.uilities.IntegerList INPUTSHAREDARRAY;
        /// <summary>
        /// Label cache indexed by slot, with 17 entries so slots 1 to 16 index it directly.
        /// SIGNALCONTROLCALLBACK and SIGNALLABELCALLBACK fill it, and ACTIVESOURCECALLBACK reads it
        /// to name a backup source.
        /// </summary>
        CrestronString[] INPUTLABELLIST;
        /// <summary>
        /// Delegate for REFRESH_LIST_WAIT. LogosSplusInitialize binds it to
        /// REFRESH_LIST_WAIT_CallbackFn, and REFRESHSHAREDINPUTLISTINFO schedules it.
        /// </summary>
        WaitFunction REFRESH_LIST_WAIT_Callback;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Joins the module tag and both message parts into a 256-character buffer and writes them
        /// to the trace output only. For example, MSG1 "Slot" and MSG2 "3" give
        /// "AnalogwayInputsShared: Slot 3".
        /// </summary>
        private void LOG ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString TRACE;
            TRACE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this ); 
            
            __context__.SourceCodeLine = 119;
            MakeString ( TRACE , "{0}: {1} {2}", "AnalogwayInputsShared" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 120;
            Trace( "{0}\r\n", TRACE ) ; 
            
            }
            
        /// <summary>
        /// Same format as LOG with a -WARN tag. The text also goes to
        /// AnalogwayInterface.displayMessage before it is traced, so warnings reach both outputs.
        /// </summary>
        private void WARN ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString TRACE;
            TRACE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this ); 
            
            __context__.SourceCodeLine = 125;
            MakeString ( TRACE , "{0}-WARN: {1} {2}", "AnalogwayInputsShared" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 126;
            libAnalogway.AnalogwayInterface.displayMessage ( TRACE.ToString() ) ; 
            __context__.SourceCodeLine = 127;
            Trace( "{0}\r\n", TRACE ) ; 
            
            }
            
        /// <summary>
        /// Same as WARN with a -ERROR tag. The command handlers use it when a slot is unavailable,
        /// and in that case they send nothing to the device.
        /// </summary>
        private void ERR ( SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString TRACE;
            TRACE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this ); 
            
            __context__.SourceCodeLine = 132;
            MakeString ( TRACE , "{0}-ERROR: {1} {2}", "AnalogwayInputsShared" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 133;
            libAnalogway.AnalogwayInterface.displayMessage ( TRACE.ToString() ) ; 
            __context__.SourceCodeLine = 134;
            Trace( "{0}\r\n", TRACE ) ; 
            
            }
            
        /// <summary>
        /// Every request in this class goes through here. AnalogwayInterface.send is followed by
        /// Delay(1), so a loop of sends is paced by one delay per request; the 256 scope queries in
        /// REFRESHINFOSFN wait at least 256 delays.
        /// </summary>
        private void SENDTODEVICE ( SplusExecutionContext __context__, CrestronString TOSEND ) 
            { 
            libAnalogway.AnalogwayInterface.send ( TOSEND.ToString() ) ; 
            __context__.SourceCodeLine = 141;
            Functions.Delay (  (int) ( 1 ) ) ; 
            
            }
            
        /// <summary>
        /// Schedules REFRESH_LIST_WAIT_Callback under the name REFRESH_LIST_WAIT with a time of 60.
        /// SHAREDINPUTCALLBACK cancels that name before calling here, so at most one such wait is
        /// pending from that path.
        /// </summary>
        private void REFRESHSHAREDINPUTLISTINFO ( SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 146;
            CreateWait ( "REFRESH_LIST_WAIT" , 60 , REFRESH_LIST_WAIT_Callback ) ;
            
            }
            
        /// <summary>
        /// Runs when scope replies have paused. It queries every property this module shows for
        /// each shared input, publishes snapshot URLs when a prefix is set, clears the slots above
        /// the list count, then publishes the count. The try/catch passes any exception to
        /// ObjectCatchHandler, so an error inside the loop ends this run without reaching the count
        /// output.
        /// </summary>
        public void REFRESH_LIST_WAIT_CallbackFn( object stateInfo )
        {
        
            try
            {
                // The wait is rebuilt from stateInfo and removed from the wait list before any
                // work starts. The thread context comes from SplusThreadStartCode.
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                ushort ATTRSLOT = 0;
                ushort ATTRINSTANCE = 0;
                ushort ATTRLISTITEMCOUNT = 0;
                
                
                CrestronString TOSEND;
                TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 128, this );
                CrestronString ATTR_TO_GET;
                ATTR_TO_GET  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
                
                
                __context__.SourceCodeLine = 153;
                // The count is read once. Slots 1 to this count are queried, and slots above it
                // are cleared after the loop.
                ATTRLISTITEMCOUNT = (ushort) ( INPUTSHAREDARRAY.getCount() ) ; 
                __context__.SourceCodeLine = 155;
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)ATTRLISTITEMCOUNT;
                int __FN_FORSTEP_VAL__1 = (int)1;
                for ( ATTRSLOT  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (ATTRSLOT >= __FN_FORSTART_VAL__1) && (ATTRSLOT <= __FN_FOREND_VAL__1) ) : ( (ATTRSLOT <= __FN_FORSTART_VAL__1) && (ATTRSLOT >= __FN_FOREND_VAL__1) ) ; ATTRSLOT  += (ushort) ( __FN_FORSTEP_VAL__1) ) 
                    { 
                    __context__.SourceCodeLine = 157;
                    // Device input number stored at this slot. A zero result skips all queries for
                    // the slot and logs a warning that carries the slot number instead.
                    ATTRINSTANCE = (ushort) ( INPUTSHAREDARRAY.getEltAt( (ushort)( ATTRSLOT ) ) ) ; 
                    __context__.SourceCodeLine = 158;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ATTRINSTANCE > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 160;
                        // Whole plug status object. Its reply path matches the template bound to
                        // SIGNALPLUGSTATECALLBACK, which sets availability, signal presence,
                        // out-of-capability, format, HDCP and size in one pass.
                        MakeString ( ATTR_TO_GET , "DeviceObject/$input/@items/IN_{0:d}/$plug/@items/1/status", (int)ATTRINSTANCE ) ; 
                        __context__.SourceCodeLine = 161;
                        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( ATTR_TO_GET.ToString()) ) ; 
                        __context__.SourceCodeLine = 162;
                        // This extra Delay(1) adds to the one inside SENDTODEVICE. The plug status
                        // request is therefore followed by two delays before the next query.
                        Functions.Delay (  (int) ( 1 ) ) ; 
                        __context__.SourceCodeLine = 164;
                        // Whole control object. It is handled by SIGNALCONTROLCALLBACK, which
                        // publishes freeze and label and caches the label for
                        // ACTIVESOURCECALLBACK.
                        MakeString ( ATTR_TO_GET , "DeviceObject/$input/@items/IN_{0:d}/control", (int)ATTRINSTANCE ) ; 
                        __context__.SourceCodeLine = 165;
                        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( ATTR_TO_GET.ToString()) ) ; 
                        __context__.SourceCodeLine = 167;
                        // Whole status object. It is handled by SIGNALSTATUSCALLBACK, which sets
                        // the program and preview flags.
                        MakeString ( ATTR_TO_GET , "DeviceObject/$input/@items/IN_{0:d}/status", (int)ATTRINSTANCE ) ; 
                        __context__.SourceCodeLine = 168;
                        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( ATTR_TO_GET.ToString()) ) ; 
                        __context__.SourceCodeLine = 170;
                        // Capability sits under the preconfig branch rather than the live input
                        // branch. Its reply goes to CAPABILITIESCALLBACK.
                        MakeString ( ATTR_TO_GET , "DeviceObject/preconfig/inputs/current/$input/@items/IN_{0:d}/status/@props/capability", (int)ATTRINSTANCE ) ; 
                        __context__.SourceCodeLine = 171;
                        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( ATTR_TO_GET.ToString()) ) ; 
                        __context__.SourceCodeLine = 173;
                        // The backup enable flag is requested before the selected slot because
                        // BACKUPMODECALLBACK reads BACKUPMODEENABLED_FB to decide between 0 and a
                        // slot-based mode.
                        MakeString ( ATTR_TO_GET , "DeviceObject/$input/@items/IN_{0:d}/backup/control/@props/enable", (int)ATTRINSTANCE ) ; 
                        __context__.SourceCodeLine = 174;
                        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( ATTR_TO_GET.ToString()) ) ; 
                        __context__.SourceCodeLine = 175;
                        // If this reply is handled before the enable reply, the mode is published
                        // as 0. The enable callback then requests the slot again, as its own
                        // comment describes.
                        MakeString ( ATTR_TO_GET , "DeviceObject/$input/@items/IN_{0:d}/backup/control/@props/xSelectSlot", (int)ATTRINSTANCE ) ; 
                        __context__.SourceCodeLine = 176;
                        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( ATTR_TO_GET.ToString()) ) ; 
                        __context__.SourceCodeLine = 177;
                        // The active source reply is turned into a name from INPUTLABELLIST. That
                        // name is only available once the control or label replies for the
                        // source's slot have filled the cache.
                        MakeString ( ATTR_TO_GET , "DeviceObject/$input/@items/IN_{0:d}/backup/status/@props/activeSource", (int)ATTRINSTANCE ) ; 
                        __context__.SourceCodeLine = 178;
                        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( ATTR_TO_GET.ToString()) ) ; 
                        __context__.SourceCodeLine = 180;
                        // The reply goes to the same callback as the enable flag. That callback
                        // tells the two apart by finding enableAutoSelect in the frame.
                        MakeString ( ATTR_TO_GET , "DeviceObject/$input/@items/IN_{0:d}/backup/control/@props/enableAutoSelect", (int)ATTRINSTANCE ) ; 
                        __context__.SourceCodeLine = 181;
                        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( ATTR_TO_GET.ToString()) ) ; 
                        __context__.SourceCodeLine = 182;
                        // Snapshot URLs, and INPUTVAL_FB with them, are written only when
                        // URLPREFIX[1] is non-empty. With an empty prefix both keep whatever they
                        // last held.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( URLPREFIX[ 1 ] ) > 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 184;
                            // This reassigns the loop variable from getIndexOf of the same input.
                            // For a list that holds each input once, this yields the current slot
                            // again, and the loop continues from it.
                            ATTRSLOT = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( ATTRINSTANCE ) ) ) ; 
                            __context__.SourceCodeLine = 185;
                            INPUTVAL_FB [ ATTRSLOT] .Value = (ushort) ( ATTRINSTANCE ) ; 
                            __context__.SourceCodeLine = 186;
                            // Joins the prefix, a fixed path and the decimal input number into a
                            // 128-character buffer. For example, prefix "PFX/" and input 7 give
                            // "PFX/snapshots/inputs/7".
                            TOSEND  .UpdateValue ( (CrestronString)URLPREFIX[ 1 ] + "snapshots/inputs/" + Functions.ItoA (  (int) ( ATTRINSTANCE ) )  ) ; 
                            __context__.SourceCodeLine = 187;
                            ((CrestronString)(INPUTURL_FB[ ATTRSLOT ])).UpdateValue ( TOSEND  ) ; 
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 191;
                        // Reached only when getEltAt returned 0 for a slot inside the counted
                        // range. The warning goes to the trace and displayMessage, and the loop
                        // moves on.
                        WARN (  __context__ , "Could not retrieve Shared info for element at " , Functions.ItoA (  (int) ( ATTRSLOT ) ) ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 155;
                    } 
                
                __context__.SourceCodeLine = 193;
                // Pause before clearing the unused slots and publishing the count.
                Functions.Delay (  (int) ( 20 ) ) ; 
                __context__.SourceCodeLine = 194;
                // Clears slots from count+1 to 16. A count of 3 clears slots 4 to 16, while a
                // count of 16 fails the test (17 <= 16) and clears nothing. INPUTVAL_FB, the
                // backup outputs and ACTIVESOURCE_FB are not reset here.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ATTRLISTITEMCOUNT + 1 <= 16 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 196;
                    ushort __FN_FORSTART_VAL__2 = (ushort) ( ATTRLISTITEMCOUNT + 1 ) ;
                    ushort __FN_FOREND_VAL__2 = (ushort)16;
                    int __FN_FORSTEP_VAL__2 = (int)1;
                    for ( ATTRSLOT  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (ATTRSLOT >= __FN_FORSTART_VAL__2) && (ATTRSLOT <= __FN_FOREND_VAL__2) ) : ( (ATTRSLOT <= __FN_FORSTART_VAL__2) && (ATTRSLOT >= __FN_FOREND_VAL__2) ) ; ATTRSLOT  += (ushort) ( __FN_FORSTEP_VAL__2) ) 
                        { 
                        __context__.SourceCodeLine = 199;
                        AVAILABLE_FB [ ATTRSLOT] .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 200;
                        SIGNALPRESENCE_FB [ ATTRSLOT] .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 201;
                        OUTOFCAPABILITIES_FB [ ATTRSLOT] .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 202;
                        ((CrestronString)(FORMAT_FB[ ATTRSLOT ])).UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 203;
                        HDCP_FB [ ATTRSLOT] .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 204;
                        SIGNALWIDTH_FB [ ATTRSLOT] .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 205;
                        SIGNALHEIGHT_FB [ ATTRSLOT] .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 207;
                        FROZEN_FB [ ATTRSLOT] .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 208;
                        ((CrestronString)(LABEL_FB[ ATTRSLOT ])).UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 210;
                        USEDINPROGRAM_FB [ ATTRSLOT] .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 211;
                        USEDINPREVIEW_FB [ ATTRSLOT] .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 212;
                        ((CrestronString)(CAPABILITIES_FB[ ATTRSLOT ])).UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 213;
                        ((CrestronString)(INPUTURL_FB[ ATTRSLOT ])).UpdateValue ( ""  ) ; 
                        __context__.SourceCodeLine = 196;
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 216;
                // Published after the clearing, so the count output changes only once the unused
                // slots have been blanked.
                SHAREDINPUTCOUNT_FB.Value = (ushort) ( ATTRLISTITEMCOUNT ) ; 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
        }
        
    /// <summary>
    /// A rising edge on REFRESHINFOS runs the same full refresh that the library reaches through
    /// retrieveInfoFn. Any exception goes to ObjectCatchHandler.
    /// </summary>
    object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 558;
            REFRESHINFOSFN ( __context__ ) ; 
            
            
            }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Handles the whole plug status object for one input. It updates availability, presence and
/// out-of-capability first, then format, HDCP and size only while the input is both available and
/// carrying a signal.
/// </summary>
public void SIGNALPLUGSTATECALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    ushort TMPWORD1 = 0;
    
    libAnalogway.json.inputs.InputPlugStatusValue VAL = new libAnalogway.json.inputs.InputPlugStatusValue();
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 227;
        // Non-object values are ignored. Values shorter than 70 characters are also dropped before
        // any parsing, so a short object reply changes nothing.
        if ( Functions.TestForTrue  ( ( Functions.Not( RESP.isValueAnObject() ))  ) ) 
            { 
            __context__.SourceCodeLine = 228;
            return ; 
            } 
        
        __context__.SourceCodeLine = 230;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( RESP.value ) < 70 ))  ) ) 
            { 
            __context__.SourceCodeLine = 231;
            return ; 
            } 
        
        __context__.SourceCodeLine = 233;
        // RESP.dataElts[0] is parsed into the device input number, which getIndexOf then turns
        // into a slot. An input not in the shared list gives 0 and the reply is discarded.
        INPUTID = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 234;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( INPUTID ) ) ) ; 
        __context__.SourceCodeLine = 235;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 236;
            return ; 
            } 
        
        __context__.SourceCodeLine = 238;
        // The JSON text is parsed into VAL, and every field read below comes from that object.
        VAL.deserialize( RESP.value.ToString()) ; 
        __context__.SourceCodeLine = 239;
        // Each flag is written only when it differs from the current output, so a repeated value
        // leaves the output untouched.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (AVAILABLE_FB[ INPUTID ] .Value != VAL.value.props.uIsAvailable))  ) ) 
            { 
            __context__.SourceCodeLine = 240;
            AVAILABLE_FB [ INPUTID] .Value = (ushort) ( VAL.value.props.uIsAvailable ) ; 
            } 
        
        __context__.SourceCodeLine = 242;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SIGNALPRESENCE_FB[ INPUTID ] .Value != VAL.value.signal.props.uIsValid))  ) ) 
            { 
            __context__.SourceCodeLine = 243;
            SIGNALPRESENCE_FB [ INPUTID] .Value = (ushort) ( VAL.value.signal.props.uIsValid ) ; 
            } 
        
        __context__.SourceCodeLine = 245;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (OUTOFCAPABILITIES_FB[ INPUTID ] .Value != VAL.value.signal.props.uOutOfCapability))  ) ) 
            { 
            __context__.SourceCodeLine = 246;
            OUTOFCAPABILITIES_FB [ INPUTID] .Value = (ushort) ( VAL.value.signal.props.uOutOfCapability ) ; 
            } 
        
        __context__.SourceCodeLine = 248;
        // Checked after the three flags above are updated. If the input is unavailable or has no
        // valid signal, format, HDCP, width and height keep their earlier values instead of being
        // cleared.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.Not( AVAILABLE_FB[ INPUTID ] .Value )) || Functions.TestForTrue ( Functions.Not( SIGNALPRESENCE_FB[ INPUTID ] .Value ))))  ) ) 
            { 
            __context__.SourceCodeLine = 249;
            return ; 
            } 
        
        __context__.SourceCodeLine = 251;
        ((CrestronString)(FORMAT_FB[ INPUTID ])).UpdateValue ( VAL.value.signal.props.formatName  ) ; 
        __context__.SourceCodeLine = 252;
        // HDCP is 1 unless isHdcp equals "INACTIVE" exactly. SIGNALHDCPCALLBACK instead searches
        // for INACTIVE as a substring.
        HDCP_FB [ INPUTID] .Value = (ushort) ( Functions.BoolToInt( VAL.value.signal.props.isHdcp != "INACTIVE" ) ) ; 
        __context__.SourceCodeLine = 254;
        // LowWord keeps the lower 16 bits of the width. For example, 1920 stays 1920, while 70000
        // would become 4464 (70000 minus 65536). The height below is handled the same way.
        TMPWORD1 = (ushort) ( Functions.LowWord( (uint)( VAL.value.signal.props.formatWidth ) ) ) ; 
        __context__.SourceCodeLine = 255;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SIGNALWIDTH_FB[ INPUTID ] .Value != TMPWORD1))  ) ) 
            { 
            __context__.SourceCodeLine = 256;
            SIGNALWIDTH_FB [ INPUTID] .Value = (ushort) ( TMPWORD1 ) ; 
            } 
        
        __context__.SourceCodeLine = 257;
        TMPWORD1 = (ushort) ( Functions.LowWord( (uint)( VAL.value.signal.props.formatHeight ) ) ) ; 
        __context__.SourceCodeLine = 258;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SIGNALHEIGHT_FB[ INPUTID ] .Value != TMPWORD1))  ) ) 
            { 
            __context__.SourceCodeLine = 259;
            SIGNALHEIGHT_FB [ INPUTID] .Value = (ushort) ( TMPWORD1 ) ; 
            } 
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Handles the whole control object for one input. Freeze is written only on change, but the label
/// is always published and cached for ACTIVESOURCECALLBACK.
/// </summary>
public void SIGNALCONTROLCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    libAnalogway.json.inputs.InputControlValue VAL = new libAnalogway.json.inputs.InputControlValue();
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 265;
        if ( Functions.TestForTrue  ( ( Functions.Not( RESP.isValueAnObject() ))  ) ) 
            { 
            __context__.SourceCodeLine = 266;
            return ; 
            } 
        
        __context__.SourceCodeLine = 268;
        INPUTID = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 269;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( INPUTID ) ) ) ; 
        __context__.SourceCodeLine = 270;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 271;
            return ; 
            } 
        
        __context__.SourceCodeLine = 273;
        VAL.deserialize( RESP.value.ToString()) ; 
        __context__.SourceCodeLine = 274;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FROZEN_FB[ INPUTID ] .Value != VAL.value.props.uFreeze))  ) ) 
            { 
            __context__.SourceCodeLine = 275;
            FROZEN_FB [ INPUTID] .Value = (ushort) ( VAL.value.props.uFreeze ) ; 
            } 
        
        __context__.SourceCodeLine = 276;
        ((CrestronString)(LABEL_FB[ INPUTID ])).UpdateValue ( VAL.value.props.label  ) ; 
        // This cached copy is what ACTIVESOURCECALLBACK shows when another input's backup source
        // points at this slot's input.
        __context__.SourceCodeLine = 277;
        INPUTLABELLIST [ INPUTID]  = VAL.value.props.label.ToString() ; 
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Handles the whole status object for one input. It maps isOnProgram and isOnPreview to the
/// program and preview flags, writing each only when it changes.
/// </summary>
public void SIGNALSTATUSCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    libAnalogway.json.inputs.InputStatusValue VAL = new libAnalogway.json.inputs.InputStatusValue();
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 283;
        if ( Functions.TestForTrue  ( ( Functions.Not( RESP.isValueAnObject() ))  ) ) 
            { 
            __context__.SourceCodeLine = 284;
            return ; 
            } 
        
        __context__.SourceCodeLine = 286;
        INPUTID = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 287;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( INPUTID ) ) ) ; 
        __context__.SourceCodeLine = 288;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 289;
            return ; 
            } 
        
        __context__.SourceCodeLine = 291;
        VAL.deserialize( RESP.value.ToString()) ; 
        __context__.SourceCodeLine = 292;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (USEDINPROGRAM_FB[ INPUTID ] .Value != VAL.value.props.uIsOnProgram))  ) ) 
            { 
            __context__.SourceCodeLine = 293;
            USEDINPROGRAM_FB [ INPUTID] .Value = (ushort) ( VAL.value.props.uIsOnProgram ) ; 
            } 
        
        __context__.SourceCodeLine = 295;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (USEDINPREVIEW_FB[ INPUTID ] .Value != VAL.value.props.uIsOnPreview))  ) ) 
            { 
            __context__.SourceCodeLine = 296;
            USEDINPREVIEW_FB [ INPUTID] .Value = (ushort) ( VAL.value.props.uIsOnPreview ) ; 
            } 
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Reply to the streamCount query from REFRESHINFOSFN. The reply value is not read; after Delay(60)
/// the callback publishes the number of entries INPUTSHAREDARRAY holds at that moment. It has no
/// catch, so an exception leaves to the library code that called it.
/// </summary>
public void SHAREDINPUTCOUNTCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 305;
        Functions.Delay (  (int) ( 60 ) ) ; 
        __context__.SourceCodeLine = 306;
        SHAREDINPUTCOUNT_FB.Value = (ushort) ( INPUTSHAREDARRAY.getCount() ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Reply to one scope query. Find returns the position of GLOBAL in the value, so any value
/// containing it adds the input to the list. Other values remove the input if it is present.
/// </summary>
public void SHAREDINPUTCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort ISGLOBAL = 0;
    ushort INPUTID = 0;
    ushort INDEX = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 315;
        INPUTID = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
        __context__.SourceCodeLine = 316;
        ISGLOBAL = (ushort) ( Functions.Find( "GLOBAL" , RESP.value ) ) ; 
        __context__.SourceCodeLine = 318;
        if ( Functions.TestForTrue  ( ( ISGLOBAL)  ) ) 
            { 
            __context__.SourceCodeLine = 320;
            INPUTSHAREDARRAY . add ( (ushort)( INPUTID ) ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 324;
            // A non-global input that is not listed leaves the list unchanged. The method returns
            // without restarting the wait.
            INDEX = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( INPUTID ) ) ) ; 
            __context__.SourceCodeLine = 325;
            if ( Functions.TestForTrue  ( ( Functions.Not( INDEX ))  ) ) 
                { 
                __context__.SourceCodeLine = 326;
                return ; 
                } 
            
            __context__.SourceCodeLine = 327;
            INPUTSHAREDARRAY . remove ( (ushort)( INPUTID ) ) ; 
            } 
        
        __context__.SourceCodeLine = 330;
        // The pending refresh is cancelled and started again on every change. A burst of scope
        // replies therefore triggers one REFRESH_LIST_WAIT run after the last of them, not one run
        // per reply.
        CancelWait ( "REFRESH_LIST_WAIT" ) ; 
        __context__.SourceCodeLine = 331;
        REFRESHSHAREDINPUTLISTINFO (  __context__  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Single-property path for isAvailable. isValueTrue turns the reply text into the 0/1 written to
/// AVAILABLE_FB, which the command handlers check before sending anything.
/// </summary>
public void INPUTAVAILABLECALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 336;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 337;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 338;
            return ; 
            } 
        
        __context__.SourceCodeLine = 341;
        AVAILABLE_FB [ INPUTID] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Single-property path for signal validity, written to SIGNALPRESENCE_FB through isValueTrue.
/// SIGNALPLUGSTATECALLBACK reads this output to decide whether to publish format details.
/// </summary>
public void SIGNALPRESENCECALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 346;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 347;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 348;
            return ; 
            } 
        
        __context__.SourceCodeLine = 350;
        SIGNALPRESENCE_FB [ INPUTID] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// HDCP_FB is 1 when the value contains no INACTIVE text at all, and 0 when it contains it
/// anywhere. HDCPTOGGLE_CMD_OnPush_2 reads this output to choose the next state.
/// </summary>
public void SIGNALHDCPCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 355;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 356;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 357;
            return ; 
            } 
        
        __context__.SourceCodeLine = 359;
        HDCP_FB [ INPUTID] .Value = (ushort) ( Functions.Not( Functions.Find( "INACTIVE" , RESP.value ) ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Single-property path for freeze. It writes FROZEN_FB without a change check, and
/// FREEZETOGGLE_CMD_OnPush_3 reads that output to pick the opposite value.
/// </summary>
public void SIGNALFROZENCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 364;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 365;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 366;
            return ; 
            } 
        
        __context__.SourceCodeLine = 368;
        FROZEN_FB [ INPUTID] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Single-property path for isOnProgram, written unconditionally through isValueTrue. Unlike
/// SIGNALSTATUSCALLBACK, which compares first.
/// </summary>
public void SIGNALONPROGCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 373;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 374;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 375;
            return ; 
            } 
        
        __context__.SourceCodeLine = 377;
        USEDINPROGRAM_FB [ INPUTID] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Single-property path for isOnPreview, mirroring SIGNALONPROGCALLBACK for USEDINPREVIEW_FB.
/// </summary>
public void SIGNALONPREVCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 382;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 383;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 384;
            return ; 
            } 
        
        __context__.SourceCodeLine = 386;
        USEDINPREVIEW_FB [ INPUTID] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Starts a full rediscovery. It empties the shared list, requests the stream count, and then asks
/// for the scope of every input from IN_1 to IN_256. The list is rebuilt only from the scope
/// replies.
/// </summary>
private void REFRESHINFOSFN (  SplusExecutionContext __context__ )


    { 
    ushort INDEX = 0;
    
    CrestronString TOSEND;
    TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this ); 
    
    __context__.SourceCodeLine = 541;
    Functions.Random ( (ushort)( 20 ), (ushort)( 200 )) ; 
    __context__.SourceCodeLine = 542;
    // Until the scope replies arrive, getIndexOf finds nothing. Every per-input reply received
    // during that gap is discarded by its callback.
    INPUTSHAREDARRAY . initialize ( ) ; 
    __context__.SourceCodeLine = 543;
    // The reply goes to SHAREDINPUTCOUNTCALLBACK, which waits and then publishes the list count
    // rather than this value.
    SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction("DeviceObject/preconfig/inputs/current/status/share/@props/streamCount") ) ; 
    __context__.SourceCodeLine = 546;
    ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ;
    ushort __FN_FOREND_VAL__4 = (ushort)256;
    int __FN_FORSTEP_VAL__4 = (int)1;
    // INDEX is a ushort, so 256 fits. The loop sends 256 requests, each paced by the delay in
    // SENDTODEVICE.
    for ( INDEX  = __FN_FORSTART_VAL__4; (__FN_FORSTEP_VAL__4 > 0)  ? ( (INDEX >= __FN_FORSTART_VAL__4) && (INDEX <= __FN_FOREND_VAL__4) ) : ( (INDEX <= __FN_FORSTART_VAL__4) && (INDEX >= __FN_FOREND_VAL__4) ) ; INDEX  += (ushort) ( __FN_FORSTEP_VAL__4) ) 
        { 
        __context__.SourceCodeLine = 548;
        MakeString ( TOSEND , "DeviceObject/preconfig/inputs/current/$input/@items/IN_{0:d}/status/@props/scope", (int)INDEX ) ; 
        __context__.SourceCodeLine = 549;
        SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND.ToString()) ) ; 
        __context__.SourceCodeLine = 546;
        }
    
    
    }
    
/// <summary>
/// Entry point stored as retrieveInfoFn. It runs the same refresh as a REFRESHINFOS push, but on a
/// thread context from SplusSimplSharpDelegateThreadStartCode and without a catch block.
/// </summary>
public void REFRESHINFOSCALLBACK ( ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 552;
        REFRESHINFOSFN (  __context__  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Sets the input's HDCP mode to DEFAULT. It runs only when the slot shows as available.
/// </summary>
object HDCPDEFAULT_CMD_OnPush_1 ( Object __EventInfo__ )
    
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INPUTID = 0;
        
        ushort INPUTVAL = 0;
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 566;
        // GetLastModifiedArrayIndex gives the 1-based element that was pushed, and getEltAt turns
        // it into a device input number. For example, pushing element 3 while the list holds 5, 9
        // and 12 targets IN_12.
        INPUTID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__) ) ; 
        __context__.SourceCodeLine = 567;
        INPUTVAL = (ushort) ( INPUTSHAREDARRAY.getEltAt( (ushort)( INPUTID ) ) ) ; 
        __context__.SourceCodeLine = 568;
        // Availability comes from AVAILABLE_FB, not from a fresh device read. An unavailable slot
        // logs an error and sends nothing.
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INPUTID ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 570;
            ERR (  __context__ , "This input is not available: Input " , Functions.ItoA (  (int) ( INPUTVAL ) ) ) ; 
            __context__.SourceCodeLine = 571;
            return this ; 
            } 
        
        __context__.SourceCodeLine = 573;
        // Builds one JSON replace operation. For input 12 the path ends in
        // IN_12/$plug/@items/1/control/@props/enableHdcp, and the value is the string DEFAULT.
        TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( INPUTVAL ) ) + "/$plug/@items/1/control/@props/enableHdcp\", \"value\":\"DEFAULT\"}" ) ; 
        __context__.SourceCodeLine = 574;
        SENDTODEVICE (  __context__ , TOSEND ) ; 
        
        
        }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Flips HDCP for the pushed slot based on what HDCP_FB last showed. Feedback 1 sends NONE, and
/// feedback 0 sends HDCP_1X_ONLY.
/// </summary>
object HDCPTOGGLE_CMD_OnPush_2 ( Object __EventInfo__ )
    
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INPUTID = 0;
        ushort INPUTVAL = 0;
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 582;
        INPUTID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__) ) ; 
        __context__.SourceCodeLine = 583;
        INPUTVAL = (ushort) ( INPUTSHAREDARRAY.getEltAt( (ushort)( INPUTID ) ) ) ; 
        __context__.SourceCodeLine = 584;
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INPUTID ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 586;
            ERR (  __context__ , "This input is not available: Input " , Functions.ItoA (  (int) ( INPUTVAL ) ) ) ; 
            __context__.SourceCodeLine = 587;
            return this ; 
            } 
        
        __context__.SourceCodeLine = 589;
        // The choice relies on the current feedback. If HDCP_FB has not yet been updated from the
        // device, a push sends the mode that matches that older value.
        if ( Functions.TestForTrue  ( ( HDCP_FB[ INPUTID ] .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 590;
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( INPUTVAL ) ) + "/$plug/@items/1/control/@props/enableHdcp\", \"value\":\"NONE\"}" ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 592;
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( INPUTVAL ) ) + "/$plug/@items/1/control/@props/enableHdcp\", \"value\":\"HDCP_1X_ONLY\"}" ) ; 
            } 
        
        __context__.SourceCodeLine = 593;
        SENDTODEVICE (  __context__ , TOSEND ) ; 
        
        
        }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Flips freeze for the pushed slot from FROZEN_FB. A frozen slot sends false and an unfrozen one
/// sends true; the value is a JSON boolean, not a string.
/// </summary>
object FREEZETOGGLE_CMD_OnPush_3 ( Object __EventInfo__ )
    
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INPUTID = 0;
        ushort INPUTVAL = 0;
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 601;
        INPUTID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__) ) ; 
        __context__.SourceCodeLine = 602;
        INPUTVAL = (ushort) ( INPUTSHAREDARRAY.getEltAt( (ushort)( INPUTID ) ) ) ; 
        __context__.SourceCodeLine = 603;
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INPUTID ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 605;
            ERR (  __context__ , "This input is not available: Input " , Functions.ItoA (  (int) ( INPUTVAL ) ) ) ; 
            __context__.SourceCodeLine = 606;
            return this ; 
            } 
        
        __context__.SourceCodeLine = 608;
        // Freeze feedback comes from SIGNALFROZENCALLBACK or SIGNALCONTROLCALLBACK. Until one of
        // them has run for this slot, the output starts unset and a push requests freeze true.
        if ( Functions.TestForTrue  ( ( FROZEN_FB[ INPUTID ] .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 609;
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( INPUTVAL ) ) + "/control/@props/freeze\", \"value\":false}" ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 611;
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( INPUTVAL ) ) + "/control/@props/freeze\", \"value\":true}" ) ; 
            } 
        
        __context__.SourceCodeLine = 612;
        SENDTODEVICE (  __context__ , TOSEND ) ; 
        
        
        }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Turns on automatic backup source selection by writing enableAutoSelect true. The device's reply
/// returns through INPUTBACKUPENABLEDANDAUTOMODEENABLEDCALLBACK.
/// </summary>
object BACKUPENABLEAUTOMODE_CMD_OnPush_4 ( Object __EventInfo__ )
    
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INPUTID = 0;
        ushort INPUTVAL = 0;
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 619;
        INPUTID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__) ) ; 
        __context__.SourceCodeLine = 620;
        INPUTVAL = (ushort) ( INPUTSHAREDARRAY.getEltAt( (ushort)( INPUTID ) ) ) ; 
        __context__.SourceCodeLine = 621;
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INPUTID ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 623;
            ERR (  __context__ , "-[BackupEnableAutoMode_Cmd] This input is not available: Input " , Functions.ItoA (  (int) ( INPUTVAL ) ) ) ; 
            __context__.SourceCodeLine = 624;
            return this ; 
            } 
        
        __context__.SourceCodeLine = 626;
        TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( INPUTVAL ) ) + "/backup/control/@props/enableAutoSelect\", \"value\":true}" ) ; 
        __context__.SourceCodeLine = 627;
        SENDTODEVICE (  __context__ , TOSEND ) ; 
        
        
        }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Same path as the auto-mode command, but it writes enableAutoSelect false.
/// </summary>
object BACKUPENABLEMANUALMODE_CMD_OnPush_5 ( Object __EventInfo__ )
    
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INPUTID = 0;
        ushort INPUTVAL = 0;
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 635;
        INPUTID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__) ) ; 
        __context__.SourceCodeLine = 636;
        INPUTVAL = (ushort) ( INPUTSHAREDARRAY.getEltAt( (ushort)( INPUTID ) ) ) ; 
        __context__.SourceCodeLine = 637;
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INPUTID ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 639;
            ERR (  __context__ , "-[BackupEnableManualMode_Cmd] This input is not available: Input " , Functions.ItoA (  (int) ( INPUTVAL ) ) ) ; 
            __context__.SourceCodeLine = 640;
            return this ; 
            } 
        
        __context__.SourceCodeLine = 642;
        TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( INPUTVAL ) ) + "/backup/control/@props/enableAutoSelect\", \"value\":false}" ) ; 
        __context__.SourceCodeLine = 643;
        SENDTODEVICE (  __context__ , TOSEND ) ; 
        
        
        }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Single-property width path. Atoi parses the reply text and the result is cast to ushort
/// directly, without the LowWord step used in SIGNALPLUGSTATECALLBACK.
/// </summary>
public void SIGNALWIDTHCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 391;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 392;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 393;
            return ; 
            } 
        
        __context__.SourceCodeLine = 395;
        SIGNALWIDTH_FB [ INPUTID] .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Single-property height path, handled the same way as SIGNALWIDTHCALLBACK.
/// </summary>
public void SIGNALHEIGHTCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 400;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 401;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 402;
            return ; 
            } 
        
        __context__.SourceCodeLine = 404;
        SIGNALHEIGHT_FB [ INPUTID] .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Single-property label path. extractValueString pulls the text out of the reply, the cache is
/// written first, and then the output is copied from the cache so both hold the same text.
/// </summary>
public void SIGNALLABELCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 409;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 410;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 411;
            return ; 
            } 
        
        __context__.SourceCodeLine = 412;
        INPUTLABELLIST [ INPUTID]  = libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() ).ToString() ; 
        __context__.SourceCodeLine = 413;
        ((CrestronString)(LABEL_FB[ INPUTID ])).UpdateValue ( INPUTLABELLIST[ INPUTID ]  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Single-property out-of-capability path, written through isValueTrue without a change check.
/// </summary>
public void SIGNALOUTOFCAPABILITIESCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 418;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 419;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 420;
            return ; 
            } 
        
        __context__.SourceCodeLine = 422;
        OUTOFCAPABILITIES_FB [ INPUTID] .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Drops the first and last character of the raw value. Mid is 1-based, so a 9-character quoted
/// value starts at position 2 and takes 7 characters, leaving the inner text. STRLEN is unsigned,
/// so a value shorter than 2 characters wraps it (a length of 1 gives 65535).
/// </summary>
public void SIGNALFORMATNAMECALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort STRLEN = 0;
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 429;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 430;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 431;
            return ; 
            } 
        
        __context__.SourceCodeLine = 433;
        STRLEN = (ushort) ( Functions.Length( RESP.value ) - 2 ) ; 
        __context__.SourceCodeLine = 434;
        ((CrestronString)(FORMAT_FB[ INPUTID ])).UpdateValue ( Functions.Mid( RESP.value , (int)( 2 ) , (int)( STRLEN ) )  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Capability text from the preconfig branch, extracted with extractValueString and published as it
/// is.
/// </summary>
public void CAPABILITIESCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort INPUTID = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 439;
        INPUTID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 440;
        if ( Functions.TestForTrue  ( ( Functions.Not( INPUTID ))  ) ) 
            { 
            __context__.SourceCodeLine = 441;
            return ; 
            } 
        
        __context__.SourceCodeLine = 443;
        ((CrestronString)(CAPABILITIES_FB[ INPUTID ])).UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() )  ) ; 
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Encodes the selected backup slot as a number. The result is 0 while backup is disabled, 1 when
/// the slot is NONE, and slot+1 otherwise. BACKUPSLOT_CMD_OnChange_6 reverses this mapping.
/// </summary>
public void BACKUPMODECALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort ID = 0;
    CrestronString tmpValue;
    tmpValue  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 449;
        ID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 450;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ID == 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 451;
            return ; 
            }
            
        __context__.SourceCodeLine = 452;
        // The extracted value is stored in a new 32-character string object. Only that copy is
        // searched and parsed below.
        tmpValue  = libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() ).ToString() ; 
        __context__.SourceCodeLine = 453;
        if ( Functions.TestForTrue  ( ( BACKUPMODEENABLED_FB[ ID ] .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 456;
            // For example, a slot value of 3 gives 4, and any value containing NONE gives 1. While
            // BACKUPMODEENABLED_FB is 0, the value is ignored and the mode stays 0.
            if ( Functions.TestForTrue  ( ( Functions.Not( Functions.Find( "NONE" , tmpValue ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 457;
                BACKUPMODE_FB [ ID] .Value = (ushort) ( 1 + Functions.Atoi( tmpValue ) ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 459;
                BACKUPMODE_FB [ ID] .Value = (ushort) ( 1 ) ; 
                } 
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 463;
            BACKUPMODE_FB [ ID] .Value = (ushort) ( 0 ) ; 
            } 
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// One callback serves both the backup enable path and the enableAutoSelect path. The frame decides
/// which output the parsed boolean goes to. Turning backup off also zeroes BACKUPMODE_FB.
/// </summary>
public void INPUTBACKUPENABLEDANDAUTOMODEENABLEDCALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort ID = 0;
    ushort AUTORESP = 0;
    ushort ATTRIBUTEID = 0;
    ushort TMPWORD1 = 0;
    
    
    CrestronString TOSEND;
    TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this ); 
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 495;
        ID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 496;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ID == 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 497;
            return ; 
            } 
        
        __context__.SourceCodeLine = 498;
        // Both templates share this callback, so the frame is searched for the property name.
        // enableAutoSelect also contains the text "enable", which is why the longer name is the
        // one looked for.
        AUTORESP = (ushort) ( Functions.Find( "enableAutoSelect" , RESP.frame ) ) ; 
        __context__.SourceCodeLine = 499;
        // Computed the same way as ID, so both hold the same slot. ID only guards the early
        // return, and ATTRIBUTEID indexes the outputs.
        ATTRIBUTEID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 500;
        // The value text is extracted first and then tested with isValueTrue, giving 0 or 1 for
        // whichever flag this reply carries.
        TMPWORD1 = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() ).ToString() ) ) ; 
        __context__.SourceCodeLine = 501;
        if ( Functions.TestForTrue  ( ( AUTORESP)  ) ) 
            { 
            __context__.SourceCodeLine = 503;
            BACKUPAUTOMODEENABLED_FB [ ATTRIBUTEID] .Value = (ushort) ( TMPWORD1 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 507;
            BACKUPMODEENABLED_FB [ ATTRIBUTEID] .Value = (ushort) ( TMPWORD1 ) ; 
            __context__.SourceCodeLine = 508;
            // Disabling backup forces the mode to 0 here, so BACKUPMODECALLBACK's rule that a
            // disabled backup reads 0 also holds when enable changes after the slot was published.
            if ( Functions.TestForTrue  ( ( Functions.Not( BACKUPMODEENABLED_FB[ ATTRIBUTEID ] .Value ))  ) ) 
                { 
                __context__.SourceCodeLine = 509;
                BACKUPMODE_FB [ ATTRIBUTEID] .Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 512;
                // If backup has just become enabled while the mode still reads 0, the selected
                // slot is requested again so BACKUPMODECALLBACK can publish the real mode. The
                // path is built from the device input number.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BACKUPMODE_FB[ ATTRIBUTEID ] .Value == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 514;
                    MakeString ( TOSEND , "DeviceObject/$input/@items/IN_{0:d}/backup/control/@props/xSelectSlot", (int)Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                    __context__.SourceCodeLine = 515;
                    SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND.ToString()) ) ; 
                    } 
                
                } 
            
            } 
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Publishes the active backup source number. It also publishes a name for it, which is the label
/// of the slot holding that source when one is cached. When that label is blank, the raw
/// value is shown instead.
/// </summary>
public void ACTIVESOURCECALLBACK (  libAnalogway.ResponseStruct RESP ) 
    { 
    ushort ID = 0;
    ushort TMPWORD1 = 0;
    
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 524;
        ID = (ushort) ( INPUTSHAREDARRAY.getIndexOf( (ushort)( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ) ) ; 
        __context__.SourceCodeLine = 525;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ID == 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 526;
            return ; 
            } 
        
        __context__.SourceCodeLine = 528;
        // The active source is a device input number. getIndexOf maps it to the slot whose cached
        // label names it.
        TMPWORD1 = (ushort) ( Functions.Atoi( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() ).ToString()) ) ; 
        __context__.SourceCodeLine = 529;
        BACKUPSOURCE_FB [ ID] .Value = (ushort) ( TMPWORD1 ) ; 
        __context__.SourceCodeLine = 530;
        // A source that is not in the shared list maps to index 0. That entry exists because
        // INPUTLABELLIST has 17 elements, and this class never writes it.
        if ( Functions.TestForTrue  ( ( libAnalogway.uilities.StringUtils.isBlankNullOrEmpty( INPUTLABELLIST[ INPUTSHAREDARRAY.getIndexOf( (ushort)( TMPWORD1 ) ) ].ToString() ))  ) ) 
            { 
            __context__.SourceCodeLine = 531;
            ((CrestronString)(ACTIVESOURCE_FB[ ID ])).UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString() )  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 533;
            ((CrestronString)(ACTIVESOURCE_FB[ ID ])).UpdateValue ( INPUTLABELLIST[ INPUTSHAREDARRAY.getIndexOf( (ushort)( TMPWORD1 ) ) ]  ) ; 
            } 
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Selects the backup slot for the slot whose analog input changed. It applies the inverse of
/// BACKUPMODECALLBACK's encoding and sends the result as a string value of xSelectSlot.
/// </summary>
object BACKUPSLOT_CMD_OnChange_6 ( Object __EventInfo__ )
    
    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort INPUTID = 0;
        ushort INPUTVAL = 0;
        
        CrestronString TOSEND;
        TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
        CrestronString NEWVALUE;
        NEWVALUE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        __context__.SourceCodeLine = 652;
        INPUTID = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__) ) ; 
        __context__.SourceCodeLine = 654;
        // A value of 0 sends nothing, so the input can return to 0 without touching the device.
        // The check comes before the availability test, so no error is logged for it.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BACKUPSLOT_CMD[ INPUTID ] .UshortValue == 0 ))  ) ) 
            {
            __context__.SourceCodeLine = 655;
            return this ; 
            }
            
        __context__.SourceCodeLine = 657;
        if ( Functions.TestForTrue  ( ( Functions.Not( AVAILABLE_FB[ INPUTID ] .Value ))  ) ) 
            { 
            __context__.SourceCodeLine = 659;
            // The error text carries the slot index INPUTID, not the device input number used in
            // the other command errors.
            ERR (  __context__ , "-[BackupSlot_Cmd] This input is not available: Input " , Functions.ItoA (  (int) ( INPUTID ) ) ) ; 
            __context__.SourceCodeLine = 660;
            return this ; 
            } 
        
        __context__.SourceCodeLine = 662;
        INPUTVAL = (ushort) ( INPUTSHAREDARRAY.getEltAt( (ushort)( INPUTID ) ) ) ; 
        __context__.SourceCodeLine = 663;
        // For example, value 1 sends "NONE" and value 4 sends "3". Reading that slot back through
        // BACKUPMODECALLBACK gives 4 again while backup is enabled.
        switch ( BACKUPSLOT_CMD[ INPUTID ] .UshortValue) 
            { 
            case (int)( 1 ) :
            
                { 
                __context__.SourceCodeLine = 665;
                NEWVALUE  .UpdateValue ( "NONE"  ) ; 
                break ; 
                } 
            
            default :
            
                { 
                __context__.SourceCodeLine = 666;
                NEWVALUE  .UpdateValue ( Functions.ItoA (  (int) ( BACKUPSLOT_CMD[ INPUTID ].UshortValue - 1 ) )  ) ; 
                break ; 
                } 
            
            } 
        
        __context__.SourceCodeLine = 668;
        TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$input/@items/IN_" + Functions.ItoA( (int)( INPUTVAL ) ) + "/backup/control/@props/xSelectSlot\", \"value\":\"" + NEWVALUE  + "\"}" ) ; 
        __context__.SourceCodeLine = 669;
        SENDTODEVICE (  __context__ , TOSEND ) ; 
        
        
        }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Prepares the shared state and registers every reply path with the libAnalogway parser, then
/// hands the register to the library. No callback can map replies to slots until the list has been
/// initialized here.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    ushort I = 0;
    libAnalogway.parser.CallbackRegister PARSERREGISTER = new libAnalogway.parser.CallbackRegister();
    
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        __context__.SourceCodeLine = 678;
        PARSERREGISTER.name = "AnalogwayInputsShared" ; 
        __context__.SourceCodeLine = 679;
        // The list and label cache are reset only after the module's initialization has completed.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 681;
        INPUTSHAREDARRAY . initialize ( ) ; 
        __context__.SourceCodeLine = 682;
        ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
        ushort __FN_FOREND_VAL__1 = (ushort)16;
        int __FN_FORSTEP_VAL__1 = (int)1;
        // Only labels 1 to 16 are cleared here; entry 0 is left as allocated.
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I >= __FN_FORSTART_VAL__1) && (I <= __FN_FOREND_VAL__1) ) : ( (I <= __FN_FORSTART_VAL__1) && (I >= __FN_FOREND_VAL__1) ) ; I  += (ushort) ( __FN_FORSTEP_VAL__1) ) 
            { 
            __context__.SourceCodeLine = 683;
            Functions.ClearBuffer ( INPUTLABELLIST [ I ] ) ; 
            __context__.SourceCodeLine = 682;
            }
        
        __context__.SourceCodeLine = 687;
        // Each template is followed by the callback assigned for it, and the code keeps these
        // pairs adjacent. Templates are quoted path strings, and the _?_VAL_!_ segment sits where
        // the queries put IN_n. The callbacks read the input number from RESP.dataElts[0].
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/preconfig/inputs/current/status/share/@props/streamCount\"" ) ; 
        __context__.SourceCodeLine = 688;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SHAREDINPUTCOUNTCALLBACK ) ; 
        __context__.SourceCodeLine = 690;
        // The scope path is the only one that feeds INPUTSHAREDARRAY. Every other callback depends
        // on the list it builds.
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/preconfig/inputs/current/$input/@items/_?_VAL_!_/status/@props/scope\"" ) ; 
        __context__.SourceCodeLine = 691;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SHAREDINPUTCALLBACK ) ; 
        __context__.SourceCodeLine = 694;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/@props/isAvailable\"" ) ; 
        __context__.SourceCodeLine = 695;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( INPUTAVAILABLECALLBACK ) ; 
        __context__.SourceCodeLine = 697;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/isValid\"" ) ; 
        __context__.SourceCodeLine = 698;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALPRESENCECALLBACK ) ; 
        __context__.SourceCodeLine = 700;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/isHdcp\"" ) ; 
        __context__.SourceCodeLine = 701;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALHDCPCALLBACK ) ; 
        __context__.SourceCodeLine = 703;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/control/@props/freeze\"" ) ; 
        __context__.SourceCodeLine = 704;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALFROZENCALLBACK ) ; 
        __context__.SourceCodeLine = 706;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/status/@props/isOnProgram\"" ) ; 
        __context__.SourceCodeLine = 707;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALONPROGCALLBACK ) ; 
        __context__.SourceCodeLine = 709;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/status/@props/isOnPreview\"" ) ; 
        __context__.SourceCodeLine = 710;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALONPREVCALLBACK ) ; 
        __context__.SourceCodeLine = 712;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/outOfCapability\"" ) ; 
        __context__.SourceCodeLine = 713;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALOUTOFCAPABILITIESCALLBACK ) ; 
        __context__.SourceCodeLine = 715;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/formatWidth\"" ) ; 
        __context__.SourceCodeLine = 716;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALWIDTHCALLBACK ) ; 
        __context__.SourceCodeLine = 718;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/formatHeight\"" ) ; 
        __context__.SourceCodeLine = 719;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALHEIGHTCALLBACK ) ; 
        __context__.SourceCodeLine = 721;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/control/@props/label\"" ) ; 
        __context__.SourceCodeLine = 722;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALLABELCALLBACK ) ; 
        __context__.SourceCodeLine = 724;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status/signal/@props/formatName\"" ) ; 
        __context__.SourceCodeLine = 725;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALFORMATNAMECALLBACK ) ; 
        __context__.SourceCodeLine = 727;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/preconfig/inputs/current/$input/@items/_?_VAL_!_/status/@props/capability\"" ) ; 
        __context__.SourceCodeLine = 728;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( CAPABILITIESCALLBACK ) ; 
        __context__.SourceCodeLine = 732;
        // The enable path and the enableAutoSelect path below are bound to the same callback,
        // which separates them by searching the frame.
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/backup/control/@props/enable\"" ) ; 
        __context__.SourceCodeLine = 733;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( INPUTBACKUPENABLEDANDAUTOMODEENABLEDCALLBACK ) ; 
        __context__.SourceCodeLine = 735;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/backup/control/@props/enableAutoSelect\"" ) ; 
        __context__.SourceCodeLine = 736;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( INPUTBACKUPENABLEDANDAUTOMODEENABLEDCALLBACK ) ; 
        __context__.SourceCodeLine = 738;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/backup/control/@props/xSelectSlot\"" ) ; 
        __context__.SourceCodeLine = 739;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( BACKUPMODECALLBACK ) ; 
        __context__.SourceCodeLine = 741;
        PARSERREGISTER.addParserTemplate( "\"DeviceObject/$input/@items/_?_VAL_!_/backup/status/@props/activeSource\"" ) ; 
        __context__.SourceCodeLine = 742;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( ACTIVESOURCECALLBACK ) ; 
        __context__.SourceCodeLine = 746;
        // The three whole-object paths (plug status, control and status) are added with
        // addParserTemplateNoRegister. The single-property paths above use addParserTemplate.
        PARSERREGISTER.addParserTemplateNoRegister( "\"DeviceObject/$input/@items/_?_VAL_!_/$plug/@items/1/status\"" ) ; 
        __context__.SourceCodeLine = 747;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALPLUGSTATECALLBACK ) ; 
        __context__.SourceCodeLine = 749;
        PARSERREGISTER.addParserTemplateNoRegister( "\"DeviceObject/$input/@items/_?_VAL_!_/control\"" ) ; 
        __context__.SourceCodeLine = 750;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALCONTROLCALLBACK ) ; 
        __context__.SourceCodeLine = 752;
        PARSERREGISTER.addParserTemplateNoRegister( "\"DeviceObject/$input/@items/_?_VAL_!_/status\"" ) ; 
        __context__.SourceCodeLine = 753;
        PARSERREGISTER.parserFn  =(libAnalogway.parser.CallbackRegister.CallbackFunction) ( SIGNALSTATUSCALLBACK ) ; 
        __context__.SourceCodeLine = 756;
        // Lets the library start a refresh through REFRESHINFOSCALLBACK as well as through the
        // REFRESHINFOS input.
        PARSERREGISTER.retrieveInfoFn  =(libAnalogway.parser.CallbackRegister.RetrieveInfosFunction) ( REFRESHINFOSCALLBACK ) ; 
        __context__.SourceCodeLine = 757;
        // The register is handed to the library last, after every template and callback has been
        // assigned.
        libAnalogway.AnalogwayInterface.addFunctionRegister( PARSERREGISTER ) ; 
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        
    }
    
    /// <summary>
    /// Creates every input and output signal, the label cache and the wait delegate. It then
    /// attaches push and change handlers to the command inputs.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        // The label cache has 17 entries of 32 characters each, so slot numbers 1 to 16 index it
        // directly and index 0 is a spare entry.
        INPUTLABELLIST  = new CrestronString[ 17 ];
        for( uint i = 0; i < 17; i++ )
        {
            INPUTLABELLIST [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
        }
        
        
        REFRESHINFOS = new DigitalInput( REFRESHINFOS__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        // Each per-slot array is sized by URLPREFIX__AnalogSerialInput__, which is 16. Element i+1
        // gets join base+i, because InOutArray indexes from 1 while the join offsets start at 0.
        HDCPTOGGLE_CMD = new InOutArray<DigitalInput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            HDCPTOGGLE_CMD[i+1] = new DigitalInput( HDCPTOGGLE_CMD__DigitalInput__ + i, HDCPTOGGLE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( HDCPTOGGLE_CMD__DigitalInput__ + i, HDCPTOGGLE_CMD[i+1] );
        }
        
        HDCPDEFAULT_CMD = new InOutArray<DigitalInput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            HDCPDEFAULT_CMD[i+1] = new DigitalInput( HDCPDEFAULT_CMD__DigitalInput__ + i, HDCPDEFAULT_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( HDCPDEFAULT_CMD__DigitalInput__ + i, HDCPDEFAULT_CMD[i+1] );
        }
        
        FREEZETOGGLE_CMD = new InOutArray<DigitalInput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            FREEZETOGGLE_CMD[i+1] = new DigitalInput( FREEZETOGGLE_CMD__DigitalInput__ + i, FREEZETOGGLE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( FREEZETOGGLE_CMD__DigitalInput__ + i, FREEZETOGGLE_CMD[i+1] );
        }
        
        BACKUPENABLEAUTOMODE_CMD = new InOutArray<DigitalInput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            BACKUPENABLEAUTOMODE_CMD[i+1] = new DigitalInput( BACKUPENABLEAUTOMODE_CMD__DigitalInput__ + i, BACKUPENABLEAUTOMODE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( BACKUPENABLEAUTOMODE_CMD__DigitalInput__ + i, BACKUPENABLEAUTOMODE_CMD[i+1] );
        }
        
        BACKUPENABLEMANUALMODE_CMD = new InOutArray<DigitalInput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            BACKUPENABLEMANUALMODE_CMD[i+1] = new DigitalInput( BACKUPENABLEMANUALMODE_CMD__DigitalInput__ + i, BACKUPENABLEMANUALMODE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( BACKUPENABLEMANUALMODE_CMD__DigitalInput__ + i, BACKUPENABLEMANUALMODE_CMD[i+1] );
        }
        
        BUSY = new DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        AVAILABLE_FB = new InOutArray<DigitalOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            AVAILABLE_FB[i+1] = new DigitalOutput( AVAILABLE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( AVAILABLE_FB__DigitalOutput__ + i, AVAILABLE_FB[i+1] );
        }
        
        SIGNALPRESENCE_FB = new InOutArray<DigitalOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            SIGNALPRESENCE_FB[i+1] = new DigitalOutput( SIGNALPRESENCE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( SIGNALPRESENCE_FB__DigitalOutput__ + i, SIGNALPRESENCE_FB[i+1] );
        }
        
        HDCP_FB = new InOutArray<DigitalOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            HDCP_FB[i+1] = new DigitalOutput( HDCP_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( HDCP_FB__DigitalOutput__ + i, HDCP_FB[i+1] );
        }
        
        FROZEN_FB = new InOutArray<DigitalOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            FROZEN_FB[i+1] = new DigitalOutput( FROZEN_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( FROZEN_FB__DigitalOutput__ + i, FROZEN_FB[i+1] );
        }
        
        USEDINPROGRAM_FB = new InOutArray<DigitalOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            USEDINPROGRAM_FB[i+1] = new DigitalOutput( USEDINPROGRAM_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( USEDINPROGRAM_FB__DigitalOutput__ + i, USEDINPROGRAM_FB[i+1] );
        }
        
        USEDINPREVIEW_FB = new InOutArray<DigitalOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            USEDINPREVIEW_FB[i+1] = new DigitalOutput( USEDINPREVIEW_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( USEDINPREVIEW_FB__DigitalOutput__ + i, USEDINPREVIEW_FB[i+1] );
        }
        
        OUTOFCAPABILITIES_FB = new InOutArray<DigitalOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            OUTOFCAPABILITIES_FB[i+1] = new DigitalOutput( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, OUTOFCAPABILITIES_FB[i+1] );
        }
        
        BACKUPMODEENABLED_FB = new InOutArray<DigitalOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            BACKUPMODEENABLED_FB[i+1] = new DigitalOutput( BACKUPMODEENABLED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( BACKUPMODEENABLED_FB__DigitalOutput__ + i, BACKUPMODEENABLED_FB[i+1] );
        }
        
        BACKUPAUTOMODEENABLED_FB = new InOutArray<DigitalOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            BACKUPAUTOMODEENABLED_FB[i+1] = new DigitalOutput( BACKUPAUTOMODEENABLED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( BACKUPAUTOMODEENABLED_FB__DigitalOutput__ + i, BACKUPAUTOMODEENABLED_FB[i+1] );
        }
        
        
        BACKUPSLOT_CMD = new InOutArray<AnalogInput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            BACKUPSLOT_CMD[i+1] = new AnalogInput( BACKUPSLOT_CMD__AnalogSerialInput__ + i, BACKUPSLOT_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( BACKUPSLOT_CMD__AnalogSerialInput__ + i, BACKUPSLOT_CMD[i+1] );
        }
        
        SHAREDINPUTCOUNT_FB = new AnalogOutput( SHAREDINPUTCOUNT_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( SHAREDINPUTCOUNT_FB__AnalogSerialOutput__, SHAREDINPUTCOUNT_FB );
        
        SIGNALWIDTH_FB = new InOutArray<AnalogOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            SIGNALWIDTH_FB[i+1] = new AnalogOutput( SIGNALWIDTH_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SIGNALWIDTH_FB__AnalogSerialOutput__ + i, SIGNALWIDTH_FB[i+1] );
        }
        
        SIGNALHEIGHT_FB = new InOutArray<AnalogOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            SIGNALHEIGHT_FB[i+1] = new AnalogOutput( SIGNALHEIGHT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( SIGNALHEIGHT_FB__AnalogSerialOutput__ + i, SIGNALHEIGHT_FB[i+1] );
        }
        
        INPUTVAL_FB = new InOutArray<AnalogOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            INPUTVAL_FB[i+1] = new AnalogOutput( INPUTVAL_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( INPUTVAL_FB__AnalogSerialOutput__ + i, INPUTVAL_FB[i+1] );
        }
        
        BACKUPMODE_FB = new InOutArray<AnalogOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            BACKUPMODE_FB[i+1] = new AnalogOutput( BACKUPMODE_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( BACKUPMODE_FB__AnalogSerialOutput__ + i, BACKUPMODE_FB[i+1] );
        }
        
        BACKUPSOURCE_FB = new InOutArray<AnalogOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            BACKUPSOURCE_FB[i+1] = new AnalogOutput( BACKUPSOURCE_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( BACKUPSOURCE_FB__AnalogSerialOutput__ + i, BACKUPSOURCE_FB[i+1] );
        }
        
        // URLPREFIX is a one-element array of up to 128 characters. The code reads it only as
        // URLPREFIX[1].
        URLPREFIX = new InOutArray<StringInput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            URLPREFIX[i+1] = new StringInput( URLPREFIX__AnalogSerialInput__ + i, URLPREFIX__AnalogSerialInput__, 128, this );
            m_StringInputList.Add( URLPREFIX__AnalogSerialInput__ + i, URLPREFIX[i+1] );
        }
        
        FORMAT_FB = new InOutArray<StringOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            FORMAT_FB[i+1] = new StringOutput( FORMAT_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( FORMAT_FB__AnalogSerialOutput__ + i, FORMAT_FB[i+1] );
        }
        
        LABEL_FB = new InOutArray<StringOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            LABEL_FB[i+1] = new StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
        }
        
        CAPABILITIES_FB = new InOutArray<StringOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            CAPABILITIES_FB[i+1] = new StringOutput( CAPABILITIES_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( CAPABILITIES_FB__AnalogSerialOutput__ + i, CAPABILITIES_FB[i+1] );
        }
        
        INPUTURL_FB = new InOutArray<StringOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            INPUTURL_FB[i+1] = new StringOutput( INPUTURL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( INPUTURL_FB__AnalogSerialOutput__ + i, INPUTURL_FB[i+1] );
        }
        
        ACTIVESOURCE_FB = new InOutArray<StringOutput>( URLPREFIX__AnalogSerialInput__, this );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
        {
            ACTIVESOURCE_FB[i+1] = new StringOutput( ACTIVESOURCE_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ACTIVESOURCE_FB__AnalogSerialOutput__ + i, ACTIVESOURCE_FB[i+1] );
        }
        
        // ERROR_TXT is a one-element array on join 161.
        ERROR_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ERROR_TXT[i+1] = new StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
        
        
        // Binds the wait delegate that REFRESHSHAREDINPUTLISTINFO schedules.
        REFRESH_LIST_WAIT_Callback = new WaitFunction( REFRESH_LIST_WAIT_CallbackFn );
        
        // The digital commands react to OnDigitalPush only, so releasing a button sends nothing.
        // BACKUPSLOT_CMD reacts to every analog change instead.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
            HDCPDEFAULT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( HDCPDEFAULT_CMD_OnPush_1, false ) );
            
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
            HDCPTOGGLE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( HDCPTOGGLE_CMD_OnPush_2, false ) );
            
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
            FREEZETOGGLE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( FREEZETOGGLE_CMD_OnPush_3, false ) );
            
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
            BACKUPENABLEAUTOMODE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( BACKUPENABLEAUTOMODE_CMD_OnPush_4, false ) );
            
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
            BACKUPENABLEMANUALMODE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( BACKUPENABLEMANUALMODE_CMD_OnPush_5, false ) );
            
        for( uint i = 0; i < URLPREFIX__AnalogSerialInput__; i++ )
            BACKUPSLOT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( BACKUPSLOT_CMD_OnChange_6, false ) );
            
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Creates the empty IntegerList object. FunctionMain initializes it after
    /// WaitForInitializationComplete, and REFRESHINFOSFN initializes it again on every refresh.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
        INPUTSHAREDARRAY = new libAnalogway.uilities.IntegerList();
        
        
    }
    
    public UserModuleClass_LIVEPREMIER_INPUTSSHARED_V5_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise, giving an integer result instead of a bool.
    /// </summary>
    public int IsNull( object obj ) { return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// Holds no fields, so no values of this module are kept in NVRAM.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool.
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
    /// Wraps CMutex the same way, with WaitForMutex returning 1 or 0.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ?  1 : 0; }
    }
    
}
}
