/*
 * Drives one screen or auxiliary output through libAnalogway.AnalogwayInterface. FunctionMain
 * registers path templates paired with parser callbacks, and from then on device reports arrive in
 * those callbacks, which write the feedback outputs. Input handlers build get or JSON replace
 * requests that all leave through SENDTODEVICE. PREVIEWPOSITION and PROGRAMPOSITION, set by
 * TBARSTATECALLBACK, decide which preset letter each request targets and how each report is filed.
 * LAYERCOUNT_FB bounds the layer indexes the handlers accept, and POSDIMLIST keeps raw sizes and
 * positions for the half-size conversions. Named waits collapse bursts of layer-count reports,
 * position reports and edits into one recompute or xUpdate.
 */
using System;
using Crestron;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using libAnalogway;
using libAnalogway.json.screens;
using libAnalogway.json.layers;
using libAnalogway.parser;

namespace UserModule_LIVEPREMIER_SCREENAUX_V5_0
{
    /// <summary>
    /// Drives one screen or auxiliary output, whose name comes from SCREENNAME. Preview and program
    /// map to preset A or B according to the last transition state reported.
    /// </summary>
    public class UserModuleClass_LIVEPREMIER_SCREENAUX_V5_0 : SplusObject
    {
        /// <summary>
        /// Static, so a single instance is shared by every object of this class.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital input numbers. A single input takes one number and a 128-element array takes 128
        /// in a row: ENABLEPREVBORDER_CMD starts at 3 and fills 3-130, so DISABLEPREVBORDER_CMD
        /// starts at 131. The two one-element copy-mode commands sit next to each other at 515 and
        /// 516.
        /// </summary>
        const uint REFRESHINFOS__DigitalInput__ = 0;
        const uint TAKE_CMD__DigitalInput__ = 1;
        const uint CUT_CMD__DigitalInput__ = 2;
        const uint ENABLEPREVBORDER_CMD__DigitalInput__ = 3;
        const uint DISABLEPREVBORDER_CMD__DigitalInput__ = 131;
        const uint ENABLEPROGBORDER_CMD__DigitalInput__ = 259;
        const uint DISABLEPROGBORDER_CMD__DigitalInput__ = 387;
        const uint ENABLECOPYSCREENMODE_CMD__DigitalInput__ = 515;
        const uint DISABLECOPYSCREENMODE_CMD__DigitalInput__ = 516;
        /// <summary>
        /// Analog and string inputs share this numbering. PRVNATIVESOURCE_CMD has one element at 0,
        /// PRVSOURCE_CMD fills 1-128 and PRVWIDTH_CMD starts at 129. The string array
        /// BORDERCOLOR_CMD takes 1282-1409 in the same sequence, between the program left block and
        /// the recall blocks.
        /// </summary>
        const uint PRVNATIVESOURCE_CMD__AnalogSerialInput__ = 0;
        const uint PRVSOURCE_CMD__AnalogSerialInput__ = 1;
        const uint PRVWIDTH_CMD__AnalogSerialInput__ = 129;
        const uint PRVHEIGHT_CMD__AnalogSerialInput__ = 257;
        const uint PRVTOP_CMD__AnalogSerialInput__ = 385;
        const uint PRVLEFT_CMD__AnalogSerialInput__ = 513;
        const uint PRGNATIVESOURCE_CMD__AnalogSerialInput__ = 641;
        const uint PRGSOURCE_CMD__AnalogSerialInput__ = 642;
        const uint PRGWIDTH_CMD__AnalogSerialInput__ = 770;
        const uint PRGHEIGHT_CMD__AnalogSerialInput__ = 898;
        const uint PRGTOP_CMD__AnalogSerialInput__ = 1026;
        const uint PRGLEFT_CMD__AnalogSerialInput__ = 1154;
        const uint BORDERCOLOR_CMD__AnalogSerialInput__ = 1282;
        const uint RECALLPRESETPREVIEWLAYER_CMD__AnalogSerialInput__ = 1410;
        const uint RECALLPRESETPROGRAMLAYER_CMD__AnalogSerialInput__ = 1538;
        /// <summary>
        /// Digital outputs follow the same scheme: BUSY, TAKE_FB and IS_AVAILABLE_FB take 0-2, then
        /// each 128-wide feedback array follows in turn, ending with the one-element copy-mode
        /// feedback at 515.
        /// </summary>
        const uint BUSY__DigitalOutput__ = 0;
        const uint TAKE_FB__DigitalOutput__ = 1;
        const uint IS_AVAILABLE_FB__DigitalOutput__ = 2;
        const uint PREVBORDERENABLED_FB__DigitalOutput__ = 3;
        const uint PROGBORDERENABLED_FB__DigitalOutput__ = 131;
        const uint PREVIEWLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ = 259;
        const uint PROGRAMLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ = 387;
        const uint COPYSCREENMODEENABLED_FB__DigitalOutput__ = 515;
        /// <summary>
        /// Analog and string outputs share one numbering. There are three scalars at 0-2,
        /// one-element native-source feedback at 3 and at 772, and 128-wide arrays in between and
        /// after. String outputs begin at 1541, where the one-element group and label take 1541 and
        /// 1542 and LAYERCAPABILITIES_FB follows from 1543.
        /// </summary>
        const uint SCREENWIDTH_FB__AnalogSerialOutput__ = 0;
        const uint SCREENHEIGHT_FB__AnalogSerialOutput__ = 1;
        const uint LAYERCOUNT_FB__AnalogSerialOutput__ = 2;
        const uint PRVNATIVESOURCE_FB__AnalogSerialOutput__ = 3;
        const uint PRVSOURCE_FB__AnalogSerialOutput__ = 4;
        const uint PRVBACKUPORIGINSOURCE_FB__AnalogSerialOutput__ = 132;
        const uint PRVWIDTH_FB__AnalogSerialOutput__ = 260;
        const uint PRVHEIGHT_FB__AnalogSerialOutput__ = 388;
        const uint PRVTOP_FB__AnalogSerialOutput__ = 516;
        const uint PRVLEFT_FB__AnalogSerialOutput__ = 644;
        const uint PRGNATIVESOURCE_FB__AnalogSerialOutput__ = 772;
        const uint PRGSOURCE_FB__AnalogSerialOutput__ = 773;
        const uint PRGBACKUPORIGINSOURCE_FB__AnalogSerialOutput__ = 901;
        const uint PRGWIDTH_FB__AnalogSerialOutput__ = 1029;
        const uint PRGHEIGHT_FB__AnalogSerialOutput__ = 1157;
        const uint PRGTOP_FB__AnalogSerialOutput__ = 1285;
        const uint PRGLEFT_FB__AnalogSerialOutput__ = 1413;
        const uint SCREENGROUP_TXT__AnalogSerialOutput__ = 1541;
        const uint SCREENLABEL_TXT__AnalogSerialOutput__ = 1542;
        const uint LAYERCAPABILITIES_FB__AnalogSerialOutput__ = 1543;
        const uint ERROR_TXT__AnalogSerialOutput__ = 1671;
        const uint SCREENNAME__Parameter__ = 10;
        
        /// <summary>
        /// Single push inputs. REFRESHINFOS starts a full refresh that includes the transition
        /// state, and TAKE_CMD and CUT_CMD each send one request to this screen's entry under
        /// $screenAuxGroup.
        /// </summary>
        DigitalInput REFRESHINFOS;
        DigitalInput TAKE_CMD;
        DigitalInput CUT_CMD;
        /// <summary>
        /// Per-layer push arrays whose elements 1-128 are layer indexes; each handler learns which
        /// element fired through GetLastModifiedArrayIndex.
        /// </summary>
        InOutArray<DigitalInput> ENABLEPREVBORDER_CMD;
        InOutArray<DigitalInput> DISABLEPREVBORDER_CMD;
        InOutArray<DigitalInput> ENABLEPROGBORDER_CMD;
        InOutArray<DigitalInput> DISABLEPROGBORDER_CMD;
        InOutArray<DigitalInput> ENABLECOPYSCREENMODE_CMD;
        InOutArray<DigitalInput> DISABLECOPYSCREENMODE_CMD;
        /// <summary>
        /// One-element array. Its handler reads element 1 and applies it to the NATIVE background
        /// layer of the preset currently mapped to preview.
        /// </summary>
        InOutArray<AnalogInput> PRVNATIVESOURCE_CMD;
        /// <summary>
        /// Per-layer source, size, position and recall commands; element i addresses layer i of the
        /// preset letter currently mapped to preview or program.
        /// </summary>
        InOutArray<AnalogInput> PRVSOURCE_CMD;
        InOutArray<AnalogInput> PRVWIDTH_CMD;
        InOutArray<AnalogInput> PRVHEIGHT_CMD;
        InOutArray<AnalogInput> PRVTOP_CMD;
        InOutArray<AnalogInput> PRVLEFT_CMD;
        InOutArray<AnalogInput> PRGNATIVESOURCE_CMD;
        InOutArray<AnalogInput> PRGSOURCE_CMD;
        InOutArray<AnalogInput> PRGWIDTH_CMD;
        InOutArray<AnalogInput> PRGHEIGHT_CMD;
        InOutArray<AnalogInput> PRGTOP_CMD;
        InOutArray<AnalogInput> PRGLEFT_CMD;
        InOutArray<StringInput> BORDERCOLOR_CMD;
        InOutArray<AnalogInput> RECALLPRESETPREVIEWLAYER_CMD;
        InOutArray<AnalogInput> RECALLPRESETPROGRAMLAYER_CMD;
        DigitalOutput BUSY;
        /// <summary>
        /// TAKE_FB and IS_AVAILABLE_FB are written only by their report callbacks,
        /// TAKEFEEDBACKCALLBACK and SCREENAVAILABLECALLBACK.
        /// </summary>
        DigitalOutput TAKE_FB;
        DigitalOutput IS_AVAILABLE_FB;
        /// <summary>
        /// Per-layer flags. Index i reflects layer i under whichever preset letter was preview or
        /// program when the report arrived, so a later transition can leave them showing the other
        /// letter's values until the re-query answers.
        /// </summary>
        InOutArray<DigitalOutput> PREVBORDERENABLED_FB;
        InOutArray<DigitalOutput> PROGBORDERENABLED_FB;
        InOutArray<DigitalOutput> PREVIEWLAYEROUTOFCAPABILITIES_FB;
        InOutArray<DigitalOutput> PROGRAMLAYEROUTOFCAPABILITIES_FB;
        InOutArray<DigitalOutput> COPYSCREENMODEENABLED_FB;
        AnalogOutput SCREENWIDTH_FB;
        AnalogOutput SCREENHEIGHT_FB;
        AnalogOutput LAYERCOUNT_FB;
        /// <summary>
        /// Analog feedback arrays. The native sources use element 1 only and the others one element
        /// per layer. Sizes and sources are written as reported, while left and top are derived
        /// through calculatePos.
        /// </summary>
        InOutArray<AnalogOutput> PRVNATIVESOURCE_FB;
        InOutArray<AnalogOutput> PRVSOURCE_FB;
        InOutArray<AnalogOutput> PRVBACKUPORIGINSOURCE_FB;
        InOutArray<AnalogOutput> PRVWIDTH_FB;
        InOutArray<AnalogOutput> PRVHEIGHT_FB;
        InOutArray<AnalogOutput> PRVTOP_FB;
        InOutArray<AnalogOutput> PRVLEFT_FB;
        InOutArray<AnalogOutput> PRGNATIVESOURCE_FB;
        InOutArray<AnalogOutput> PRGSOURCE_FB;
        InOutArray<AnalogOutput> PRGBACKUPORIGINSOURCE_FB;
        InOutArray<AnalogOutput> PRGWIDTH_FB;
        InOutArray<AnalogOutput> PRGHEIGHT_FB;
        InOutArray<AnalogOutput> PRGTOP_FB;
        InOutArray<AnalogOutput> PRGLEFT_FB;
        /// <summary>
        /// Group and label use element 1, and LAYERCAPABILITIES_FB holds the capability text per
        /// layer.
        /// </summary>
        InOutArray<StringOutput> SCREENGROUP_TXT;
        InOutArray<StringOutput> SCREENLABEL_TXT;
        InOutArray<StringOutput> LAYERCAPABILITIES_FB;
        InOutArray<StringOutput> ERROR_TXT;
        /// <summary>
        /// Goes into every device path, is matched against transition reports, and is tested for
        /// "S" in FunctionMain and for "A" in SETLAYERSOURCE.
        /// </summary>
        StringParameter SCREENNAME;
        /// <summary>
        /// Target count from the last layerCount report. It is applied to LAYERCOUNT_FB only after
        /// the debounce wait.
        /// </summary>
        ushort NEWLAYERCOUNT = 0;
        /// <summary>
        /// Holds "$screen" or "$auxiliary". It is chosen once in FunctionMain and is the path root
        /// of nearly every request and template; RETRIEVELAYERINFOS also tests it to decide on the
        /// border queries.
        /// </summary>
        CrestronString SCREENTYPE;
        /// <summary>
        /// "A" or "B". Both are empty until the first transition report.
        /// </summary>
        CrestronString PREVIEWPOSITION;
        /// <summary>
        /// Holds the other letter once a transition report has arrived: AT_DOWN gives preview B and
        /// program A, and AT_UP the reverse, so after the first such report the two differ.
        /// </summary>
        CrestronString PROGRAMPOSITION;
        /// <summary>
        /// Last raw size and position per layer index (1-128), for preview and program. Used to
        /// derive edge offsets and to recompute feedback.
        /// </summary>
        STPOSDIM [] POSDIMLIST;
        
        /// <summary>
        /// Delegates created in LogosSplusInitialize. CreateWait receives one of them together with
        /// a name string, and CancelWait uses that same string to stop a pending run.
        /// </summary>
        private WaitFunction LAYER_COUNT_TIMER_Callback;
        /// <summary>
        /// Deferred one-tick refresh started by TBARSTATECALLBACK.
        /// </summary>
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_78___Callback;
        /// <summary>
        /// Debounce for recomputing left and top feedback from POSDIMLIST, restarted by the
        /// single-property branch of POSITIONCALLBACK.
        /// </summary>
        private WaitFunction CHECK_LAYER_POS_TIMER_Callback;
        /// <summary>
        /// Debounce for the xUpdate request, restarted by every layer edit.
        /// </summary>
        private WaitFunction UPDATELAYERTIMER_Callback;
        
        /// <summary>
        /// Holds no fields; it is handed to the base through NVRAM at the end of
        /// LogosSplusInitialize.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Trace only. WARN and ERR also forward the message to displayMessage.
        /// </summary>
        private void LOG (SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            // A new 256-character buffer is made on every call; the fixed prefix names the module
            // in every trace line.
            CrestronString TOPRINT;
            TOPRINT  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 201;
            // Example: LOG with "Valeur" and "B" traces "AnalogwayScreenAux: Valeur B".
            MakeString ( TOPRINT , "{0}: {1} {2}", "AnalogwayScreenAux" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 202;
            Trace( "{0}\r\n", TOPRINT ) ; 
            
            }
            
        private void WARN (SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString TOPRINT;
            TOPRINT  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 207;
            // Example: "Layer" and "x" give "AnalogwayScreenAux-WARN: Layer x", which
            // displayMessage receives first and Trace writes after.
            MakeString ( TOPRINT , "{0}-WARN: {1} {2}", "AnalogwayScreenAux" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 208;
            libAnalogway.AnalogwayInterface.displayMessage( TOPRINT .ToString()) ; 
            __context__.SourceCodeLine = 209;
            Trace( "{0}\r\n", TOPRINT ) ; 
            
            }
            
        private void ERR (SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 ) 
            { 
            CrestronString TOPRINT;
            TOPRINT  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 214;
            // Example: the refused source in SETLAYERSOURCE produces "AnalogwayScreenAux-ERROR:
            // Forbidden action. Screens cannot display PROGRAMS or PREVIEWS".
            MakeString ( TOPRINT , "{0}-ERROR: {1} {2}", "AnalogwayScreenAux" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 215;
            libAnalogway.AnalogwayInterface.displayMessage( TOPRINT .ToString()) ; 
            __context__.SourceCodeLine = 216;
            Trace( "{0}\r\n", TOPRINT ) ; 
            
            }
            
        /// <summary>
        /// Every request leaves through here, both the get requests built by buildGetFunction and
        /// the JSON replace strings from the setters. A caller that sends n requests in a row
        /// therefore blocks for at least n ticks.
        /// </summary>
        private void SENDTODEVICE (SplusExecutionContext __context__, CrestronString TOSEND ) 
            { 
            
            // The 1-tick delay after each send spaces out consecutive requests.
            libAnalogway.AnalogwayInterface.send( TOSEND .ToString()) ; 
            __context__.SourceCodeLine = 223;
            Functions.Delay (  (int) ( 1 ) ) ; 
            
            }
            
        /// <summary>
        /// Shown when an index above the current layer count is commanded.
        /// </summary>
        private void DISPLAYLAYERCOUNTWARNING (SplusExecutionContext __context__, ushort INDEX ) 
            { 
            CrestronString WARNMSG;
            WARNMSG  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 228;
            // Example: INDEX 7 on "S1" with 4 layers gives "Layer[7] is not available in
            // Screen/Aux S1. The number of current layer is 4".
            WARNMSG  .UpdateValue ( "Layer[" + Functions.ItoA( (int)( INDEX ) ) + "] is not available in Screen/Aux " + SCREENNAME + ". The number of current layer is " + Functions.ItoA( (int)( LAYERCOUNT_FB  .Value ) )  ) ; 
            __context__.SourceCodeLine = 229;
            WARN (  __context__ , "Layer", WARNMSG) ; 
            
            }
            
        /// <summary>
        /// Asks for everything about one layer: source and position under both preset letters,
        /// border props on screens, and capability, up and down status, which sit outside the
        /// preset. Answers arrive later through the callbacks registered in FunctionMain, matched
        /// by path. A screen layer costs 9 sends and an auxiliary layer 7, each followed by the
        /// 1-tick delay, on top of any waiting in the poll loop.
        /// </summary>
        private void RETRIEVELAYERINFOS (SplusExecutionContext __context__, CrestronString INDEXSTR ) 
            { 
            ushort RETRY = 0;
            
            CrestronString TOSEND;
            TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 235;
            // Reset on every call, so each layer queried before the first transition report waits
            // through its own 10 polls.
            RETRY = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 236;
            // Polls every 50 hundredths (0.5 s) for up to 10 tries, about 5 s in total, until both
            // preset positions are known. After that it sends anyway, and an empty position yields
            // a path with an empty preset segment.
            while ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( RETRY < 10 ) ) && Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( Functions.Length( PREVIEWPOSITION ) == 0 ) ) || Functions.TestForTrue ( Functions.BoolToInt( Functions.Length( PROGRAMPOSITION ) == 0 ) ) ) ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 238;
                Functions.Delay (  (int) ( 50 ) ) ; 
                __context__.SourceCodeLine = 239;
                RETRY = (ushort) ( RETRY + 1 ) ; 
                __context__.SourceCodeLine = 236;
                } 
            
            __context__.SourceCodeLine = 241;
            // RETRY is 10 only when the loop used all its polls. If both letters became known
            // earlier the warning is skipped and the paths below carry them.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RETRY == 10 ))  ) ) 
                { 
                __context__.SourceCodeLine = 242;
                WARN (  __context__ , "TBar position is unavailable. Layer information might be missing for: ", SCREENNAME) ; 
                } 
            
            __context__.SourceCodeLine = 244;
            // Example: "$screen", "S1", preview "B" and INDEXSTR "3" give
            // "DeviceObject/$screen/@items/S1/$preset/@items/B/$layer/@items/3/source", and
            // buildGetFunction's result for it is what SENDTODEVICE sends.
            TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/" + INDEXSTR + "/source"  ) ; 
            __context__.SourceCodeLine = 245;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            __context__.SourceCodeLine = 246;
            TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/" + INDEXSTR + "/position"  ) ; 
            __context__.SourceCodeLine = 247;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            __context__.SourceCodeLine = 248;
            // The same pair of queries under the program letter. SOURCECALLBACK and
            // POSITIONCALLBACK sort the answers by comparing the returned letter with
            // PREVIEWPOSITION.
            TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + INDEXSTR + "/source"  ) ; 
            __context__.SourceCodeLine = 249;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            __context__.SourceCodeLine = 250;
            TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + INDEXSTR + "/position"  ) ; 
            __context__.SourceCodeLine = 251;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            __context__.SourceCodeLine = 252;
            // Border queries are only sent for $screen. Auxiliary outputs skip them.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SCREENTYPE == "$screen" ))  ) ) 
                { 
                __context__.SourceCodeLine = 254;
                // The whole border/edge/@props object is asked for here, so the answer reaches
                // BORDERCALLBACK rather than the style-only callback.
                TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/" + INDEXSTR + "/border/edge/@props"  ) ; 
                __context__.SourceCodeLine = 255;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
                __context__.SourceCodeLine = 256;
                TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + INDEXSTR + "/border/edge/@props"  ) ; 
                __context__.SourceCodeLine = 257;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
                } 
            
            __context__.SourceCodeLine = 259;
            // These three paths have no $preset segment, so they are asked once per layer rather
            // than once per letter; PROCESSLAYERCAPABILITIES later maps up and down to preview or
            // program.
            TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$layer/@items/" + INDEXSTR + "/status/@props/capability"  ) ; 
            __context__.SourceCodeLine = 260;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            __context__.SourceCodeLine = 261;
            TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$layer/@items/" + INDEXSTR + "/status/@props/up"  ) ; 
            __context__.SourceCodeLine = 262;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            __context__.SourceCodeLine = 263;
            TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$layer/@items/" + INDEXSTR + "/status/@props/down"  ) ; 
            __context__.SourceCodeLine = 264;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            
            }
            
        /// <summary>
        /// Schedules LAYER_COUNT_TIMER_CallbackFn 10 ticks ahead. LAYERCOUNTCALLBACK cancels any
        /// pending run just before calling this, so the delay counts from the latest report.
        /// </summary>
        private void SETLAYERCOUNT (SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 268;
            CreateWait ( "LAYER_COUNT_TIMER" , 10 , LAYER_COUNT_TIMER_Callback ) ;
            
            }
            
        /// <summary>
        /// Runs when the layer-count wait expires and brings LAYERCOUNT_FB to NEWLAYERCOUNT,
        /// querying new layers or clearing dropped ones first. Exceptions go to ObjectCatchHandler,
        /// and ObjectFinallyHandler runs in every case.
        /// </summary>
        public void LAYER_COUNT_TIMER_CallbackFn( object stateInfo )
        {
            
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                ushort INDEX = 0;
                
                __context__.SourceCodeLine = 271;
                // Only layers beyond the previous count are queried when the count grows. When it
                // shrinks, the sizes of the dropped layers are zeroed. The output is written last,
                // so the loops use the old count as their bound. Example: going from 2 to 5
                // queries layers 3-5, and going from 5 to 2 zeroes layers 3-5.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LAYERCOUNT_FB  .Value < NEWLAYERCOUNT ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 273;
                    // Both bounds are fixed before the loop starts, so LAYERCOUNT_FB is read once
                    // here.
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( (LAYERCOUNT_FB  .Value + 1) ) ;
                    ushort __FN_FOREND_VAL__1 = (ushort)NEWLAYERCOUNT; 
                    int __FN_FORSTEP_VAL__1 = (int)1; 
                    for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 274;
                        // Each call blocks for its polls and sends, so growing by several screen
                        // layers keeps this callback busy for at least 9 ticks per new layer.
                        RETRIEVELAYERINFOS (  __context__ , Functions.ItoA( (int)( INDEX ) )) ; 
                        __context__.SourceCodeLine = 273;
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 276;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LAYERCOUNT_FB  .Value > NEWLAYERCOUNT ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 278;
                        ushort __FN_FORSTART_VAL__2 = (ushort) ( (NEWLAYERCOUNT + 1) ) ;
                        ushort __FN_FOREND_VAL__2 = (ushort)LAYERCOUNT_FB  .Value; 
                        int __FN_FORSTEP_VAL__2 = (int)1; 
                        for ( INDEX  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__2) && (INDEX  <= __FN_FOREND_VAL__2) ) : ( (INDEX  <= __FN_FORSTART_VAL__2) && (INDEX  >= __FN_FOREND_VAL__2) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__2) 
                            { 
                            __context__.SourceCodeLine = 280;
                            // Only the four size outputs are zeroed. Sources, positions, borders
                            // and capability flags of dropped layers keep their last values.
                            PRVWIDTH_FB [ INDEX]  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 281;
                            PRVHEIGHT_FB [ INDEX]  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 282;
                            PRGWIDTH_FB [ INDEX]  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 283;
                            PRGHEIGHT_FB [ INDEX]  .Value = (ushort) ( 0 ) ; 
                            __context__.SourceCodeLine = 278;
                            } 
                        
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 286;
                // While the loops run, the input handlers still compare against the old count, so
                // commands for a new layer only get the count warning until this write happens.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LAYERCOUNT_FB  .Value != NEWLAYERCOUNT ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 287;
                    LAYERCOUNT_FB  .Value = (ushort) ( NEWLAYERCOUNT ) ; 
                    } 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
        }
        
        /// <summary>
        /// Handles the whole /status object of this screen or auxiliary and sets width, height and
        /// layer count from it in one go.
        /// </summary>
        public void SCREENSTATUSCALLBACK ( ResponseStruct RESP ) 
            { 
            ScreenStatusValue SCREENSTATUS = new ScreenStatusValue();
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 294;
                // A failed parse shows up as a null value field, which the test below catches.
                SCREENSTATUS . deserialize ( RESP . value .ToString() ) ; 
                __context__.SourceCodeLine = 295;
                // A failed deserialize leaves value null. The ERR message is shown and the size
                // and count outputs keep their old values.
                if ( Functions.TestForTrue  ( IsNull( SCREENSTATUS.value )  ) ) 
                    { 
                    __context__.SourceCodeLine = 297;
                    ERR (  __context__ , "screenStatusCallback().", "Could not deserialize response") ; 
                    __context__.SourceCodeLine = 298;
                    return ; 
                    } 
                
                __context__.SourceCodeLine = 300;
                // LowWord keeps the low 16 bits for the analog output. Example: 70000 reports
                // 4464.
                SCREENWIDTH_FB  .Value = (ushort) ( Functions.LowWord( (uint) ( SCREENSTATUS.value.size.props.sizeH ) ) ) ; 
                __context__.SourceCodeLine = 301;
                SCREENHEIGHT_FB  .Value = (ushort) ( Functions.LowWord( (uint) ( SCREENSTATUS.value.size.props.sizeV ) ) ) ; 
                __context__.SourceCodeLine = 302;
                // The count is written directly here, without NEWLAYERCOUNT or the debounce, so no
                // layers are queried or cleared. A later LAYER_COUNT_TIMER run compares against
                // this value, and if it equals NEWLAYERCOUNT nothing further happens.
                LAYERCOUNT_FB  .Value = (ushort) ( Functions.LowWord( (uint) ( SCREENSTATUS.value.props.layerCount ) ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Handles the whole /control object and takes group and label from it.
        /// </summary>
        public void SCREENCONTROLSTATECALLBACK ( ResponseStruct RESP ) 
            { 
            ScreenControlValue SCREENCONTROL = new ScreenControlValue();
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 308;
                // Responses shorter than 40 characters are ignored without deserializing.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( RESP.value ) < 40 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 309;
                    return ; 
                    }
                
                __context__.SourceCodeLine = 310;
                SCREENCONTROL . deserialize ( RESP . value .ToString() ) ; 
                __context__.SourceCodeLine = 311;
                if ( Functions.TestForTrue  ( IsNull( SCREENCONTROL.value )  ) ) 
                    { 
                    __context__.SourceCodeLine = 313;
                    ERR (  __context__ , "screenControlStateCallback().", "Could not deserialize response") ; 
                    __context__.SourceCodeLine = 314;
                    return ; 
                    } 
                
                __context__.SourceCodeLine = 316;
                // GROUPCALLBACK and LABELCALLBACK write the same two outputs from single-property
                // reports, so whichever answer arrives last is what the outputs show.
                SCREENGROUP_TXT [ 1]  .UpdateValue ( SCREENCONTROL.value.props.group  ) ; 
                __context__.SourceCodeLine = 317;
                SCREENLABEL_TXT [ 1]  .UpdateValue ( SCREENCONTROL.value.props.label  ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Availability comes from the isUsed flag under $screenAuxGroup rather than under
        /// SCREENTYPE, and isValueTrue's result is written unchanged.
        /// </summary>
        public void SCREENAVAILABLECALLBACK ( ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 323;
                IS_AVAILABLE_FB  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value .ToString() ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Single-property width report. Unlike SCREENSTATUSCALLBACK, the value goes through Atoi
        /// and a plain cast instead of LowWord.
        /// </summary>
        public void SCREENWIDTHCALLBACK ( ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 327;
                SCREENWIDTH_FB  .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Height counterpart of SCREENWIDTHCALLBACK, fed by the sizeV template.
        /// </summary>
        public void SCREENHEIGHTCALLBACK ( ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 331;
                SCREENHEIGHT_FB  .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        public void LAYERCOUNTCALLBACK ( ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 335;
                // Atoi gives 0 for a value with no digits. That count, once the wait fires, zeroes
                // the sizes of every current layer and sets LAYERCOUNT_FB to 0.
                NEWLAYERCOUNT = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
                __context__.SourceCodeLine = 336;
                // Restarting the 10-tick wait means a burst of layer-count reports produces one
                // update, using the last value.
                CancelWait ( "LAYER_COUNT_TIMER" ) ; 
                __context__.SourceCodeLine = 337;
                SETLAYERCOUNT (  __context__  ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Single-property group report; extractValueString pulls the text out of the raw value
        /// before it reaches SCREENGROUP_TXT.
        /// </summary>
        public void GROUPCALLBACK ( ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 341;
                SCREENGROUP_TXT [ 1]  .UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value .ToString() )  ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Label counterpart of GROUPCALLBACK, fed by the control label template.
        /// </summary>
        public void LABELCALLBACK ( ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 345;
                SCREENLABEL_TXT [ 1]  .UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value .ToString() )  ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Requests availability, status, group, label and copy mode. The transition state is only
        /// asked for when GETTBARPOSITION is set, because its answer triggers a full layer refresh.
        /// </summary>
        private void REFRESHINFOSFN (SplusExecutionContext __context__, ushort GETTBARPOSITION ) 
            { 
            CrestronString TOSEND;
            TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 353;
            // Each request below has a template registered in FunctionMain. isUsed feeds
            // SCREENAVAILABLECALLBACK, and the whole /status object feeds SCREENSTATUSCALLBACK,
            // which sets width, height and layer count.
            TOSEND  .UpdateValue ( "DeviceObject/$screenAuxGroup/@items/" + SCREENNAME + "/status/@props/isUsed"  ) ; 
            __context__.SourceCodeLine = 354;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            __context__.SourceCodeLine = 356;
            TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/status"  ) ; 
            __context__.SourceCodeLine = 357;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            __context__.SourceCodeLine = 362;
            // The transitionGroup and label answers go to GROUPCALLBACK and LABELCALLBACK.
            TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/control/@props/transitionGroup"  ) ; 
            __context__.SourceCodeLine = 363;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            __context__.SourceCodeLine = 364;
            TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/control/@props/label"  ) ; 
            __context__.SourceCodeLine = 365;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            __context__.SourceCodeLine = 368;
            // copyMode, like isUsed, lives under $screenAuxGroup, and its answer goes to
            // COPYSCREENMODECALLBACK.
            TOSEND  .UpdateValue ( "DeviceObject/$screenAuxGroup/@items/" + SCREENNAME + "/control/@props/copyMode"  ) ; 
            __context__.SourceCodeLine = 369;
            SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            __context__.SourceCodeLine = 370;
            if ( Functions.TestForTrue  ( GETTBARPOSITION  ) ) 
                { 
                __context__.SourceCodeLine = 373;
                // The answer reaches TBARSTATECALLBACK, which queries every layer. With this flag
                // set the refresh sends six requests, otherwise five.
                TOSEND  .UpdateValue ( "DeviceObject/$screenAuxGroup/@items/" + SCREENNAME + "/status/@props/transition"  ) ; 
                __context__.SourceCodeLine = 374;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Handles transition reports, which arrive for every screen because the template has a
        /// wildcard name. For this screen it sets the preset letters, schedules a short refresh,
        /// and re-queries every layer and both native backgrounds.
        /// </summary>
        public void TBARSTATECALLBACK ( ResponseStruct RESP ) 
            { 
            ushort INDEX = 0;
            
            CrestronString INDEXSTR;
            // Five characters hold any layer index up to 128 as text.
            INDEXSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 5, this );
            
            CrestronString TOSEND;
            TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            ushort TBARCHANGED = 0;
            
            CrestronString SCREENID;
            SCREENID  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 388;
                TBARCHANGED = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 389;
                // dataElts[0] is the text matched by the template's single wildcard, which is the
                // screen name.
                SCREENID  .UpdateValue ( "" + RESP . dataElts [ 0 ]  + ""  ) ; 
                __context__.SourceCodeLine = 390;
                // The transition path carries the screen name as a wildcard, so every screen's
                // transition reaches this callback. The name must match exactly: it has to be
                // found and have the same length, so a name that only contains this one is
                // rejected.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.Not( Functions.Find( SCREENNAME , SCREENID ) ) ) || Functions.TestForTrue ( Functions.BoolToInt( Functions.Length( SCREENNAME ) != Functions.Length( SCREENID ) ) ) ))  ) ) 
                    {
                    // Example: with SCREENNAME "S1", a report for "S10" passes Find but fails the
                    // length test and returns here.
                    __context__.SourceCodeLine = 391;
                    return ; 
                    }
                
                __context__.SourceCodeLine = 393;
                // AT_DOWN puts preview on preset B and program on A, and AT_UP the reverse. Any
                // other state leaves both positions unchanged, including empty ones before the
                // first report.
                if ( Functions.TestForTrue  ( ( Functions.Find( "AT_DOWN" , RESP.value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 395;
                    PREVIEWPOSITION  .UpdateValue ( "B"  ) ; 
                    __context__.SourceCodeLine = 396;
                    PROGRAMPOSITION  .UpdateValue ( "A"  ) ; 
                    __context__.SourceCodeLine = 397;
                    TBARCHANGED = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 399;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "AT_UP" , RESP.value ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 401;
                        PREVIEWPOSITION  .UpdateValue ( "A"  ) ; 
                        __context__.SourceCodeLine = 402;
                        PROGRAMPOSITION  .UpdateValue ( "B"  ) ; 
                        __context__.SourceCodeLine = 403;
                        TBARCHANGED = (ushort) ( 1 ) ; 
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 405;
                // Only an AT_DOWN or AT_UP report schedules the refresh; the layer queries below
                // run for any report that passed the name check.
                if ( Functions.TestForTrue  ( TBARCHANGED  ) ) 
                    { 
                    __context__.SourceCodeLine = 407;
                    // Refreshes the screen info one tick later without requesting the transition
                    // state again, so this callback is not re-triggered.
                    CreateWait ( "__SPLS_TMPVAR__WAITLABEL_78__" , 1 , __SPLS_TMPVAR__WAITLABEL_78___Callback ) ;
                    } 
                
                __context__.SourceCodeLine = 413;
                // Every layer is re-queried after any transition report because preset A/B may
                // have swapped. RETRIEVELAYERINFOS waits while either position is still empty.
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                // The bound is read once. With LAYERCOUNT_FB at 0 the loop body does not run and
                // only the two native queries below are sent. Example: 8 screen layers mean 72
                // sends, at least 72 ticks, before those two.
                ushort __FN_FOREND_VAL__1 = (ushort)LAYERCOUNT_FB  .Value; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 415;
                    INDEXSTR  .UpdateValue ( Functions.ItoA (  (int) ( INDEX ) )  ) ; 
                    __context__.SourceCodeLine = 416;
                    RETRIEVELAYERINFOS (  __context__ , INDEXSTR) ; 
                    __context__.SourceCodeLine = 413;
                    } 
                
                __context__.SourceCodeLine = 419;
                // NATIVE is queried under both letters. SOURCECALLBACK recognises it by "NATIVE"
                // in the frame and writes native-source feedback instead of a layer.
                TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWPOSITION + "/$layer/@items/NATIVE/source"  ) ; 
                __context__.SourceCodeLine = 420;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
                __context__.SourceCodeLine = 421;
                TOSEND  .UpdateValue ( "DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/NATIVE/source"  ) ; 
                __context__.SourceCodeLine = 422;
                SENDTODEVICE (  __context__ , libAnalogway.AnalogwayInterface.buildGetFunction( TOSEND .ToString())) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Fires one tick after a transition report that set the letters and runs the refresh
        /// without the transition query.
        /// </summary>
        public void __SPLS_TMPVAR__WAITLABEL_78___CallbackFn( object stateInfo )
        {
            
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 409;
                REFRESHINFOSFN (  __context__ , (ushort)( 0 )) ; 
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
        }
        
        /// <summary>
        /// Writes copy-mode feedback from the device's report. The enable and disable copy-mode
        /// handlers only send requests and leave this output to the report.
        /// </summary>
        public void COPYSCREENMODECALLBACK ( ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 426;
                COPYSCREENMODEENABLED_FB [ 1]  .Value = (ushort) ( libAnalogway.AnalogwayInterface.isValueTrue( RESP.value .ToString() ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Handles source reports for any layer under either preset letter. The first element gives
        /// the letter, which is compared with PREVIEWPOSITION, and the second gives the layer index
        /// or NATIVE. The result is written to the preview or program source feedback of that
        /// layer.
        /// </summary>
        public void SOURCECALLBACK ( ResponseStruct RESP ) 
            { 
            ushort SOURCEINDEX = 0;
            
            ushort ISOBJECT = 0;
            
            ushort TBARINDEX = 0;
            
            ushort ISNOTSTATUS = 0;
            
            ushort ISPREVIEW = 0;
            
            CrestronString TBARPOS;
            TBARPOS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString VALUE;
            VALUE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 445;
                // Reports without both wildcard elements are ignored entirely.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RESP.count >= 2 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 447;
                    // TBARPOS is reused: first the preset letter, then the layer index text, and
                    // in the object branches the extracted value list.
                    TBARPOS  .UpdateValue ( "" + RESP . dataElts [ 0 ]  + ""  ) ; 
                    __context__.SourceCodeLine = 448;
                    // Element 0 is the preset letter. Anything not equal to the preview position,
                    // including an empty preview position, is treated as program.
                    ISPREVIEW = (ushort) ( Functions.BoolToInt( TBARPOS == PREVIEWPOSITION ) ) ; 
                    __context__.SourceCodeLine = 449;
                    TBARPOS  .UpdateValue ( "" + RESP . dataElts [ 1 ]  + ""  ) ; 
                    __context__.SourceCodeLine = 450;
                    ISOBJECT = (ushort) ( RESP.isValueAnObject() ) ; 
                    __context__.SourceCodeLine = 451;
                    // For NATIVE this gives 0, but that branch returns before any per-layer output
                    // is touched.
                    TBARINDEX = (ushort) ( Functions.Atoi( TBARPOS ) ) ; 
                    __context__.SourceCodeLine = 452;
                    SOURCEINDEX = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
                    __context__.SourceCodeLine = 454;
                    // Status frames are handled differently below: their value is written straight
                    // to the source feedback, with no backup write and no pulse.
                    ISNOTSTATUS = (ushort) ( Functions.Not( Functions.Find( "status" , RESP.frame ) ) ) ; 
                    __context__.SourceCodeLine = 455;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "NATIVE" , RESP.frame ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 457;
                        if ( Functions.TestForTrue  ( ISPREVIEW  ) ) 
                            {
                            __context__.SourceCodeLine = 458;
                            // Example: "NATIVE_2" under the preview letter sets PRVNATIVESOURCE_FB
                            // to 2, with no type offset; a value with no digits sets 0.
                            PRVNATIVESOURCE_FB [ 1]  .Value = (ushort) ( SOURCEINDEX ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 460;
                            PRGNATIVESOURCE_FB [ 1]  .Value = (ushort) ( SOURCEINDEX ) ; 
                            }
                        
                        __context__.SourceCodeLine = 461;
                        return ; 
                        } 
                    
                    __context__.SourceCodeLine = 463;
                    // Folds the source type into one number, matching what SETLAYERSOURCE decodes:
                    // STILL adds 300, SCREEN adds 600, COLOR adds 700. Example: STILL_5 reports
                    // 305.
                    if ( Functions.TestForTrue  ( ( Functions.Find( "STILL" , RESP.value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 464;
                        SOURCEINDEX = (ushort) ( SOURCEINDEX + 300 ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 465;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "SCREEN" , RESP.value ))  ) ) 
                            {
                            __context__.SourceCodeLine = 466;
                            SOURCEINDEX = (ushort) ( SOURCEINDEX + 600 ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 467;
                            if ( Functions.TestForTrue  ( ( Functions.Find( "COLOR" , RESP.value ))  ) ) 
                                {
                                __context__.SourceCodeLine = 468;
                                SOURCEINDEX = (ushort) ( SOURCEINDEX + 700 ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 469;
                                // A color sub-property frame without a type name in the value
                                // carries no source to report, so it is dropped.
                                if ( Functions.TestForTrue  ( ( Functions.Find( "color/@props/" , RESP.frame ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 470;
                                    return ; 
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 472;
                    // SOURCEINDEX now holds the reported number plus its type offset. A value
                    // naming none of the three types, such as LIVE_12, keeps its raw number, 12.
                    if ( Functions.TestForTrue  ( ISPREVIEW  ) ) 
                        { 
                        __context__.SourceCodeLine = 475;
                        if ( Functions.TestForTrue  ( ISOBJECT  ) ) 
                            { 
                            __context__.SourceCodeLine = 477;
                            // Object values hold comma-separated numbers. Each Remove takes text
                            // up to and including the next comma from TBARPOS. The first field
                            // goes to the backup origin and the second to the source.
                            TBARPOS  .UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value .ToString() )  ) ; 
                            __context__.SourceCodeLine = 479;
                            VALUE  .UpdateValue ( Functions.Remove( "," , TBARPOS )  ) ; 
                            __context__.SourceCodeLine = 480;
                            // The object branch reads its two numbers from the text and does not
                            // use SOURCEINDEX, so the type offsets above do not apply to it.
                            PRVBACKUPORIGINSOURCE_FB [ TBARINDEX]  .Value = (ushort) ( Functions.Atoi( VALUE ) ) ; 
                            __context__.SourceCodeLine = 481;
                            VALUE  .UpdateValue ( Functions.Remove( "," , TBARPOS )  ) ; 
                            __context__.SourceCodeLine = 482;
                            PRVSOURCE_FB [ TBARINDEX]  .Value = (ushort) ( Functions.Atoi( VALUE ) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 486;
                            // For a plain (non-object) value outside a status frame, the reported
                            // source is stored as the backup origin. The feedback is then pulsed
                            // to 0 and restored to its previous value, so a listener sees a change
                            // even when the number stays the same.
                            if ( Functions.TestForTrue  ( ISNOTSTATUS  ) ) 
                                { 
                                __context__.SourceCodeLine = 488;
                                PRVBACKUPORIGINSOURCE_FB [ TBARINDEX]  .Value = (ushort) ( SOURCEINDEX ) ; 
                                __context__.SourceCodeLine = 489;
                                SOURCEINDEX = (ushort) ( PRVSOURCE_FB[ TBARINDEX ] .Value ) ; 
                                __context__.SourceCodeLine = 490;
                                PRVSOURCE_FB [ TBARINDEX]  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 491;
                                // This callback blocks for those 5 ticks while the feedback sits
                                // at 0.
                                Functions.Delay (  (int) ( 5 ) ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 493;
                            // For a status frame this writes the offset source number directly;
                            // after the pulse it writes back the value saved from the feedback.
                            PRVSOURCE_FB [ TBARINDEX]  .Value = (ushort) ( SOURCEINDEX ) ; 
                            } 
                        
                        } 
                    
                    else 
                        { 
                        // Program-side mirror of the preview branch above, writing the PRG outputs
                        // instead.
                        __context__.SourceCodeLine = 498;
                        if ( Functions.TestForTrue  ( ISOBJECT  ) ) 
                            { 
                            __context__.SourceCodeLine = 500;
                            TBARPOS  .UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value .ToString() )  ) ; 
                            __context__.SourceCodeLine = 501;
                            VALUE  .UpdateValue ( Functions.Remove( "," , TBARPOS )  ) ; 
                            __context__.SourceCodeLine = 502;
                            PRGBACKUPORIGINSOURCE_FB [ TBARINDEX]  .Value = (ushort) ( Functions.Atoi( VALUE ) ) ; 
                            __context__.SourceCodeLine = 503;
                            VALUE  .UpdateValue ( Functions.Remove( "," , TBARPOS )  ) ; 
                            __context__.SourceCodeLine = 504;
                            PRGSOURCE_FB [ TBARINDEX]  .Value = (ushort) ( Functions.Atoi( VALUE ) ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 508;
                            if ( Functions.TestForTrue  ( ISNOTSTATUS  ) ) 
                                { 
                                __context__.SourceCodeLine = 510;
                                // As on the preview side, the reported number becomes the backup
                                // origin, and the current program source is pulsed to 0 and then
                                // restored.
                                PRGBACKUPORIGINSOURCE_FB [ TBARINDEX]  .Value = (ushort) ( SOURCEINDEX ) ; 
                                __context__.SourceCodeLine = 511;
                                SOURCEINDEX = (ushort) ( PRGSOURCE_FB[ TBARINDEX ] .Value ) ; 
                                __context__.SourceCodeLine = 512;
                                PRGSOURCE_FB [ TBARINDEX]  .Value = (ushort) ( 0 ) ; 
                                __context__.SourceCodeLine = 513;
                                Functions.Delay (  (int) ( 5 ) ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 515;
                            PRGSOURCE_FB [ TBARINDEX]  .Value = (ushort) ( SOURCEINDEX ) ; 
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
        /// Logs each response element and the value, for tracing.
        /// </summary>
        private void DISPLAYMESSAGE (SplusExecutionContext __context__, CrestronString MSG , ResponseStruct RESP ) 
            { 
            ushort INDEX = 0;
            
            
            __context__.SourceCodeLine = 524;
            LOG (  __context__ , "screen-displayMessage()", MSG) ; 
            __context__.SourceCodeLine = 525;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
            // Elements 0 to count - 1 are traced, one line each.
            ushort __FN_FOREND_VAL__1 = (ushort)(RESP.count - 1); 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( INDEX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (INDEX  >= __FN_FORSTART_VAL__1) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORSTART_VAL__1) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 527;
                // Example: elements "B" and "3" trace "AnalogwayScreenAux: Valeur B" and then
                // "AnalogwayScreenAux: Valeur 3".
                LOG (  __context__ , "Valeur", RESP.dataElts[ INDEX ]) ; 
                __context__.SourceCodeLine = 525;
                } 
            
            __context__.SourceCodeLine = 529;
            LOG (  __context__ , "resp.value = ", RESP.value) ; 
            __context__.SourceCodeLine = 530;
            LOG (  __context__ , "*******************", "") ; 
            
            }
            
        /// <summary>
        /// Recomputes left/top feedback for layers 1 to the current count from POSDIMLIST. Only
        /// outputs whose value changed are written.
        /// </summary>
        private void CHECKALLLAYERPOSITION ( SplusExecutionContext __context__ ) 
            { 
            ushort INDEX = 0;
            
            ushort PRVPOS = 0;
            
            
            __context__.SourceCodeLine = 536;
            // The count is read once, so layers added while this loop runs are picked up by the
            // next recompute.
            ushort __FN_FOREND_VAL__1 = (ushort)( LAYERCOUNT_FB.Value ) ;
            ushort __FN_FORINIT_VAL__2 = (ushort) ( 1 ) ;
            int __FN_FORSTEP_VAL__2 = (int)1;
            for ( INDEX  = __FN_FORINIT_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (INDEX  >= __FN_FORINIT_VAL__2) && (INDEX  <= __FN_FOREND_VAL__1) ) : ( (INDEX  <= __FN_FORINIT_VAL__2) && (INDEX  >= __FN_FOREND_VAL__1) ) ; INDEX  += (ushort)__FN_FORSTEP_VAL__2)
                { 
                __context__.SourceCodeLine = 539;
                // calculatePos gets the stored device position and its matching size, the same
                // pair POSITIONCALLBACK passes for whole-object reports, so both paths give the
                // same left and top values. PRVPOS is reused for all four results, program ones
                // included.
                PRVPOS = (ushort) ( libAnalogway.AnalogwayInterface.calculatePos( POSDIMLIST[ INDEX ].PRVLEFT , POSDIMLIST[ INDEX ].PRVWIDTH ) ) ; 
                __context__.SourceCodeLine = 540;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVLEFT_FB[ INDEX ] .Value != PRVPOS ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 541;
                    PRVLEFT_FB [ INDEX]  .Value = (ushort) ( PRVPOS ) ; 
                    } 
                
                __context__.SourceCodeLine = 542;
                PRVPOS = (ushort) ( libAnalogway.AnalogwayInterface.calculatePos( POSDIMLIST[ INDEX ].PRVTOP , POSDIMLIST[ INDEX ].PRVHEIGHT ) ) ; 
                __context__.SourceCodeLine = 543;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVTOP_FB[ INDEX ] .Value != PRVPOS ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 544;
                    PRVTOP_FB [ INDEX]  .Value = (ushort) ( PRVPOS ) ; 
                    } 
                
                __context__.SourceCodeLine = 546;
                PRVPOS = (ushort) ( libAnalogway.AnalogwayInterface.calculatePos( POSDIMLIST[ INDEX ].PRGLEFT , POSDIMLIST[ INDEX ].PRGWIDTH ) ) ; 
                __context__.SourceCodeLine = 547;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGLEFT_FB[ INDEX ] .Value != PRVPOS ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 548;
                    PRGLEFT_FB [ INDEX]  .Value = (ushort) ( PRVPOS ) ; 
                    } 
                
                __context__.SourceCodeLine = 549;
                PRVPOS = (ushort) ( libAnalogway.AnalogwayInterface.calculatePos( POSDIMLIST[ INDEX ].PRGTOP , POSDIMLIST[ INDEX ].PRGHEIGHT ) ) ; 
                __context__.SourceCodeLine = 550;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGTOP_FB[ INDEX ] .Value != PRVPOS ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 551;
                    PRGTOP_FB [ INDEX]  .Value = (ushort) ( PRVPOS ) ; 
                    } 
                
                __context__.SourceCodeLine = 536;
                } 
            
            
            }
            
        /// <summary>
        /// The 30-tick wait is restarted on each call, so the recompute runs once the position
        /// updates stop.
        /// </summary>
        private void CHECKLAYERPOSTIMER ( SplusExecutionContext __context__ )  //add a waitTimer before calling the checkAllLayerPosition in order to prevent too many updates in fast mode
            { 
            
            __context__.SourceCodeLine = 556;
            CreateWait ( "CHECK_LAYER_POS_TIMER" , 30 , CHECK_LAYER_POS_TIMER_Callback ) ;
            
            }
            
        /// <summary>
        /// Runs once the 30-tick position debounce expires and recomputes every layer up to the
        /// count, not only the one that changed.
        /// </summary>
        public void CHECK_LAYER_POS_TIMER_CallbackFn( object stateInfo )
        {
            
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 558;
                CHECKALLLAYERPOSITION (  __context__  ) ; 
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
        }
        
        /// <summary>
        /// Handles position reports for a layer under either preset letter. A long value is a whole
        /// position object and updates sizes and derived left and top at once. A short value is one
        /// property, named by the frame, and is stored with a debounced recompute.
        /// </summary>
        public void POSITIONCALLBACK ( ResponseStruct RESP ) 
            { 
            // Signed, so negative positions survive parsing. Writing one to an analog output wraps
            // it: -100 becomes 65436.
            short POSVALUE = 0;
            
            ushort TBARINDEX = 0;
            
            ushort ISPREVIEW = 0;
            
            LayerPositionValue POS = new LayerPositionValue();
            
            CrestronString TBARPOS;
            TBARPOS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 569;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RESP.count >= 2 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 571;
                    TBARPOS  .UpdateValue ( "" + RESP . dataElts [ 0 ]  + ""  ) ; 
                    __context__.SourceCodeLine = 572;
                    // An empty PREVIEWPOSITION matches no letter, so before the first transition
                    // report every position report is filed under program.
                    ISPREVIEW = (ushort) ( Functions.BoolToInt( TBARPOS == PREVIEWPOSITION ) ) ; 
                    __context__.SourceCodeLine = 573;
                    TBARPOS  .UpdateValue ( "" + RESP . dataElts [ 1 ]  + ""  ) ; 
                    __context__.SourceCodeLine = 574;
                    // "NATIVE" gives 0 here, which the test below catches.
                    TBARINDEX = (ushort) ( Functions.Atoi( TBARPOS ) ) ; 
                    __context__.SourceCodeLine = 575;
                    // The NATIVE background layer parses to index 0 and has no position slot, so
                    // it is ignored.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( TBARINDEX == 0 ) ) && Functions.TestForTrue ( Functions.Find( "NATIVE" ,RESP.dataElts[ 1 ])) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 578;
                        return ; 
                        } 
                    
                    __context__.SourceCodeLine = 580;
                    // Values longer than 10 characters are treated as a whole position object.
                    // Shorter ones are a single number from one property frame.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( RESP.value ) > 10 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 582;
                        // Example: "1920" has 4 characters and takes the single-property path; a
                        // value of 11 characters or more is parsed here as an object.
                        POS . deserialize ( RESP . value .ToString() ) ; 
                        __context__.SourceCodeLine = 583;
                        if ( Functions.TestForTrue  ( ISPREVIEW  ) ) 
                            { 
                            __context__.SourceCodeLine = 586;
                            // The raw device posH/posV go into POSDIMLIST, and calculatePos
                            // derives the left/top feedback from each position and its size.
                            // Feedback is only written when it differs, to avoid redundant signal
                            // changes.
                            POSDIMLIST [ TBARINDEX] . PRVWIDTH = POS.value.props.sizeH ; 
                            __context__.SourceCodeLine = 587;
                            POSDIMLIST [ TBARINDEX] . PRVHEIGHT = POS.value.props.sizeV ; 
                            __context__.SourceCodeLine = 588;
                            POSDIMLIST [ TBARINDEX] . PRVTOP = POS.value.props.posV ; 
                            __context__.SourceCodeLine = 589;
                            POSDIMLIST [ TBARINDEX] . PRVLEFT = POS.value.props.posH ; 
                            __context__.SourceCodeLine = 590;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVWIDTH_FB[ TBARINDEX ] .Value != POS.value.props.sizeH ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 592;
                                // Sizes are written as their low 16 bits, as in
                                // SCREENSTATUSCALLBACK.
                                PRVWIDTH_FB [ TBARINDEX]  .Value = (ushort) ( Functions.LowWord( (uint) ( POS.value.props.sizeH ) ) ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 594;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVHEIGHT_FB[ TBARINDEX ] .Value != POS.value.props.sizeV ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 596;
                                PRVHEIGHT_FB [ TBARINDEX]  .Value = (ushort) ( Functions.LowWord( (uint) ( POS.value.props.sizeV ) ) ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 598;
                            // Top is derived from the vertical pair and left from the horizontal
                            // pair; each result passes through POSVALUE, a short, before the
                            // ushort write.
                            POSVALUE = (short) ( libAnalogway.AnalogwayInterface.calculatePos( POS.value.props.posV , POS.value.props.sizeV ) ) ; 
                            __context__.SourceCodeLine = 599;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVTOP_FB[ TBARINDEX ] .Value != POSVALUE ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 601;
                                PRVTOP_FB [ TBARINDEX]  .Value = (ushort) ( POSVALUE ) ; 
                                } 
                            
                            __context__.SourceCodeLine = 603;
                            POSVALUE = (short) ( libAnalogway.AnalogwayInterface.calculatePos( POS.value.props.posH , POS.value.props.sizeH ) ) ; 
                            __context__.SourceCodeLine = 604;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRVLEFT_FB[ TBARINDEX ] .Value != POSVALUE ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 606;
                                PRVLEFT_FB [ TBARINDEX]  .Value = (ushort) ( POSVALUE ) ; 
                                } 
                            
                            } 
                        
                        else 
                            { 
                            // Program mirror of the preview block above, filling the PRG fields of
                            // POSDIMLIST and the PRG outputs.
                            __context__.SourceCodeLine = 611;
                            POSDIMLIST [ TBARINDEX] . PRGWIDTH = POS.value.props.sizeH ; 
                            __context__.SourceCodeLine = 612;
                            POSDIMLIST [ TBARINDEX] . PRGHEIGHT = POS.value.props.sizeV ; 
                            __context__.SourceCodeLine = 613;
                            POSDIMLIST [ TBARINDEX] . PRGTOP = POS.value.props.posV ; 
                            __context__.SourceCodeLine = 614;
                            POSDIMLIST [ TBARINDEX] . PRGLEFT = POS.value.props.posH ; 
                            __context__.SourceCodeLine = 615;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGWIDTH_FB[ TBARINDEX ] .Value != POS.value.props.sizeH ))  ) ) 
                                {
                                __context__.SourceCodeLine = 616;
                                PRGWIDTH_FB [ TBARINDEX]  .Value = (ushort) ( Functions.LowWord( (uint) ( POS.value.props.sizeH ) ) ) ; 
                                }
                            
                            __context__.SourceCodeLine = 617;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGHEIGHT_FB[ TBARINDEX ] .Value != POS.value.props.sizeV ))  ) ) 
                                {
                                __context__.SourceCodeLine = 618;
                                PRGHEIGHT_FB [ TBARINDEX]  .Value = (ushort) ( Functions.LowWord( (uint) ( POS.value.props.sizeV ) ) ) ; 
                                }
                            
                            __context__.SourceCodeLine = 619;
                            POSVALUE = (short) ( libAnalogway.AnalogwayInterface.calculatePos( POS.value.props.posV , POS.value.props.sizeV ) ) ; 
                            __context__.SourceCodeLine = 620;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGTOP_FB[ TBARINDEX ] .Value != POSVALUE ))  ) ) 
                                {
                                __context__.SourceCodeLine = 621;
                                PRGTOP_FB [ TBARINDEX]  .Value = (ushort) ( POSVALUE ) ; 
                                }
                            
                            __context__.SourceCodeLine = 622;
                            POSVALUE = (short) ( libAnalogway.AnalogwayInterface.calculatePos( POS.value.props.posH , POS.value.props.sizeH ) ) ; 
                            __context__.SourceCodeLine = 623;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PRGLEFT_FB[ TBARINDEX ] .Value != POSVALUE ))  ) ) 
                                {
                                __context__.SourceCodeLine = 624;
                                PRGLEFT_FB [ TBARINDEX]  .Value = (ushort) ( POSVALUE ) ; 
                                }
                            
                            }
                        
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 629;
                        // Example: "-50" gives -50 here. It is stored as the new raw value and,
                        // for a size, also written to feedback.
                        POSVALUE = (short) ( libAnalogway.AnalogwayInterface.getSignedValueFromString( RESP.value.ToString ()) ) ; 
                        __context__.SourceCodeLine = 630;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( ISPREVIEW ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 632;
                            // The frame is tested in the order sizeH, sizeV, posV, posH, so the
                            // first name found wins; a frame naming none of them changes nothing.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "sizeH" ,RESP.frame) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 634;
                                POSDIMLIST [ TBARINDEX] . PRVWIDTH = POSVALUE ; 
                                __context__.SourceCodeLine = 635;
                                // A size goes to feedback at once, and a recompute is still
                                // scheduled because the derived left or top depends on it.
                                PRVWIDTH_FB [ TBARINDEX]  .Value = (ushort) ( POSVALUE ) ; 
                                __context__.SourceCodeLine = 636;
                                // Restarting the 30-tick wait collapses fast successive position
                                // changes into one recompute.
                                CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                __context__.SourceCodeLine = 637;
                                CHECKLAYERPOSTIMER (  __context__  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 639;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "sizeV" ,RESP.frame) ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 641;
                                    POSDIMLIST [ TBARINDEX] . PRVHEIGHT = POSVALUE ; 
                                    __context__.SourceCodeLine = 642;
                                    PRVHEIGHT_FB [ TBARINDEX]  .Value = (ushort) ( POSVALUE ) ; 
                                    __context__.SourceCodeLine = 643;
                                    CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                    __context__.SourceCodeLine = 644;
                                    CHECKLAYERPOSTIMER (  __context__  ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 646;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "posV" ,RESP.frame) ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 648;
                                        POSDIMLIST [ TBARINDEX] . PRVTOP = POSVALUE ; 
                                        __context__.SourceCodeLine = 649;
                                        CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                        __context__.SourceCodeLine = 650;
                                        CHECKLAYERPOSTIMER (  __context__  ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 652;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "posH" ,RESP.frame) ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 654;
                                            POSDIMLIST [ TBARINDEX] . PRVLEFT = POSVALUE ; 
                                            __context__.SourceCodeLine = 655;
                                            CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                            __context__.SourceCodeLine = 656;
                                            CHECKLAYERPOSTIMER (  __context__  ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            } 
                        
                        else 
                            { 
                            // Program side of the same dispatch, writing the PRG fields and
                            // outputs.
                            __context__.SourceCodeLine = 661;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "sizeH" ,RESP.frame) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 663;
                                POSDIMLIST [ TBARINDEX] . PRGWIDTH = POSVALUE ; 
                                __context__.SourceCodeLine = 664;
                                PRGWIDTH_FB [ TBARINDEX]  .Value = (ushort) ( POSVALUE ) ; 
                                __context__.SourceCodeLine = 665;
                                CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                __context__.SourceCodeLine = 666;
                                CHECKLAYERPOSTIMER (  __context__  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 668;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "sizeV" ,RESP.frame) ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 670;
                                    POSDIMLIST [ TBARINDEX] . PRGHEIGHT = POSVALUE ; 
                                    // The sixteen branches below handle single-property updates,
                                    // where the frame names one field and the value is a plain
                                    // signed number. Sizes go straight to feedback. Positions only
                                    // update POSDIMLIST here, because their feedback depends on
                                    // the matching size; the debounced CHECKALLLAYERPOSITION
                                    // recomputes them.
                                    __context__.SourceCodeLine = 671;
                                    PRGHEIGHT_FB [ TBARINDEX]  .Value = (ushort) ( POSVALUE ) ; 
                                    __context__.SourceCodeLine = 672;
                                    CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                    __context__.SourceCodeLine = 673;
                                    CHECKLAYERPOSTIMER (  __context__  ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 675;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "posV" ,RESP.frame) ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 677;
                                        POSDIMLIST [ TBARINDEX] . PRGTOP = POSVALUE ; 
                                        __context__.SourceCodeLine = 678;
                                        CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                        __context__.SourceCodeLine = 679;
                                        CHECKLAYERPOSTIMER (  __context__  ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 681;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "posH" ,RESP.frame) ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 683;
                                            POSDIMLIST [ TBARINDEX] . PRGLEFT = POSVALUE ; 
                                            __context__.SourceCodeLine = 684;
                                            CancelWait ( "CHECK_LAYER_POS_TIMER" ) ; 
                                            __context__.SourceCodeLine = 685;
                                            CHECKLAYERPOSTIMER (  __context__  ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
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
            
        public void BORDERCALLBACK ( ResponseStruct RESP ) 
            { 
            ushort EDGESTYLEFOUND = 0;
            
            CrestronString TBARPOS;
            TBARPOS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            ushort ISPREVIEW = 0;
            
            LayerBorderValue LAYERBORDER = new LayerBorderValue();
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 698;
                LAYERBORDER . deserialize ( RESP . value .ToString() ) ; 
                __context__.SourceCodeLine = 699;
                // hasStyle decides from the parsed object, whereas BORDERENABLECALLBACK searches
                // the raw text.
                EDGESTYLEFOUND = (ushort) ( LAYERBORDER . hasStyle( "EDGE" ) ) ; 
                __context__.SourceCodeLine = 700;
                TBARPOS  .UpdateValue ( "" + RESP . dataElts [ 0 ]  + ""  ) ; 
                __context__.SourceCodeLine = 701;
                // An empty PREVIEWPOSITION matches nothing, so reports are then written to
                // PROGBORDERENABLED_FB.
                ISPREVIEW = (ushort) ( Functions.BoolToInt( TBARPOS == PREVIEWPOSITION ) ) ; 
                __context__.SourceCodeLine = 702;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ISPREVIEW == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 703;
                    // Element 1 is the layer index. Atoi gives 0 when it is missing or
                    // non-numeric.
                    PREVBORDERENABLED_FB [ Functions.Atoi( RESP.dataElts[ 1 ] ) ]  .Value = (ushort) ( EDGESTYLEFOUND ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 705;
                    PROGBORDERENABLED_FB [ Functions.Atoi( RESP.dataElts[ 1 ] ) ]  .Value = (ushort) ( EDGESTYLEFOUND ) ; 
                    } 
                
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Style-property report for one layer under either preset letter; it writes the same flags
        /// as BORDERCALLBACK.
        /// </summary>
        public void BORDERENABLECALLBACK ( ResponseStruct RESP ) 
            { 
            ushort BORDERENABLED = 0;
            
            CrestronString TBARPOS;
            TBARPOS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            ushort ISPREVIEW = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 712;
                // The border counts as enabled when "EDGE" appears anywhere in the style value. An
                // empty style list reads as disabled.
                BORDERENABLED = (ushort) ( Functions.Find( "EDGE" , RESP.value ) ) ; 
                __context__.SourceCodeLine = 713;
                TBARPOS  .UpdateValue ( "" + RESP . dataElts [ 0 ]  + ""  ) ; 
                __context__.SourceCodeLine = 714;
                ISPREVIEW = (ushort) ( Functions.BoolToInt( TBARPOS == PREVIEWPOSITION ) ) ; 
                __context__.SourceCodeLine = 715;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ISPREVIEW == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 716;
                    PREVBORDERENABLED_FB [ Functions.Atoi( RESP.dataElts[ 1 ] ) ]  .Value = (ushort) ( BORDERENABLED ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 718;
                    PROGBORDERENABLED_FB [ Functions.Atoi( RESP.dataElts[ 1 ] ) ]  .Value = (ushort) ( BORDERENABLED ) ; 
                    } 
                
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Capability text per layer, independent of the preset letter; extractValueString takes
        /// the text out of the raw value.
        /// </summary>
        public void LAYERCAPABILITIESCALLBACK ( ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 722;
                // Element 0 here is the layer index, since the capability path has a single
                // wildcard.
                LAYERCAPABILITIES_FB [ Functions.Atoi( RESP.dataElts[ 0 ] ) ]  .UpdateValue ( libAnalogway.AnalogwayInterface.extractValueString( RESP.value.ToString()) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Shared by the up and down callbacks; ISUP is 1 for the up flag and 0 for down.
        /// </summary>
        private void PROCESSLAYERCAPABILITIES ( SplusExecutionContext __context__, ushort ISUP , ResponseStruct RESP ) 
            { 
            ushort LAYERINDEX = 0;
            
            ushort STATUS = 0;
            
            
            __context__.SourceCodeLine = 728;
            LAYERINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
            __context__.SourceCodeLine = 729;
            // Atoi gives 0 for a missing or non-numeric index, and feedback arrays start at 1, so
            // index 0 is rejected.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LAYERINDEX == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 731;
                ERR (  __context__ , "processLayerCapabilities, wrong Layer index", RESP.dataElts[ 0 ]) ; 
                __context__.SourceCodeLine = 732;
                return ; 
                } 
            
            __context__.SourceCodeLine = 734;
            // Find gives 0 when OUT_OF_CAPACITY is absent and a non-zero position when it appears.
            STATUS = (ushort) ( Functions.Find( "OUT_OF_CAPACITY" , RESP.value ) ) ; 
            __context__.SourceCodeLine = 736;
            // The up/down flags are mapped to preview or program by the current preview position.
            // "up" goes to program when preview is A, and "down" goes to preview when preview is
            // A. When preview is B, the mapping swaps.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ISUP == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 738;
                // An empty PREVIEWPOSITION is not "A", so before the first transition report up
                // goes to preview and down to program, just as when preview is B.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PREVIEWPOSITION == "A" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 739;
                    PROGRAMLAYEROUTOFCAPABILITIES_FB [ LAYERINDEX]  .Value = (ushort) ( STATUS ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 741;
                    PREVIEWLAYEROUTOFCAPABILITIES_FB [ LAYERINDEX]  .Value = (ushort) ( STATUS ) ; 
                    } 
                
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 745;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( PREVIEWPOSITION == "A" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 746;
                    PREVIEWLAYEROUTOFCAPABILITIES_FB [ LAYERINDEX]  .Value = (ushort) ( STATUS ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 748;
                    PROGRAMLAYEROUTOFCAPABILITIES_FB [ LAYERINDEX]  .Value = (ushort) ( STATUS ) ; 
                    } 
                
                }
            
            
            }
            
        /// <summary>
        /// Up-flag entry point; it passes 1 so PROCESSLAYERCAPABILITIES picks the mapping for up.
        /// </summary>
        public void PROGRAMLAYEROUTOFCAPACITIESUPCALLBACK ( ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 753;
                PROCESSLAYERCAPABILITIES (  __context__ , (ushort)( 1 ), RESP) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Down-flag entry point; it passes 0.
        /// </summary>
        public void PROGRAMLAYEROUTOFCAPACITIESDOWNCALLBACK ( ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 757;
                PROCESSLAYERCAPABILITIES (  __context__ , (ushort)( 0 ), RESP) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Handles the take status report under $screenAuxGroup.
        /// </summary>
        public void TAKEFEEDBACKCALLBACK ( ResponseStruct RESP ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 761;
                // Take feedback is high unless the value contains "Off" in any case.
                TAKE_FB . Value = (ushort)( Functions.Not( Functions.FindNoCase( "Off" ,RESP.value) ) ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Called last by every layer setter and by the border color handler. No request goes out
        /// here; only the wait is scheduled.
        /// </summary>
        private void UPDATELAYER ( SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 766;
            // Every change restarts this 30-tick wait, so one xUpdate request is sent after a
            // burst of edits.
            CreateWait ( "UPDATELAYERTIMER" , 30 , UPDATELAYERTIMER_Callback ) ;
            
            }
            
        /// <summary>
        /// Sends the literal xUpdate request when the wait expires. It targets the whole
        /// $screenAuxGroup control rather than this screen's path, and it goes through SENDTODEVICE
        /// without buildGetFunction.
        /// </summary>
        public void UPDATELAYERTIMER_CallbackFn( object stateInfo )
        {
            
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                CrestronString TOSEND;
                TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
                
                __context__.SourceCodeLine = 769;
                TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenAuxGroup/control/@props/xUpdate\",\"value\":true}"  ) ; 
                __context__.SourceCodeLine = 770;
                SENDTODEVICE (  __context__ , TOSEND) ; 
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
        }
        
        /// <summary>
        /// Writes the NATIVE background source of the preset letter given in TBARPOS, which holds a
        /// letter here rather than an index. No layer-count check applies.
        /// </summary>
        private void SETNATIVEBACKGROUND (SplusExecutionContext __context__, CrestronString TBARPOS , ushort VALUE ) 
            { 
            CrestronString TOSEND;
            TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 776;
            // 0 clears the native background (NONE), and any other value n selects NATIVE_n.
            if ( Functions.TestForTrue  ( VALUE  ) ) 
                {
                __context__.SourceCodeLine = 777;
                // Example: VALUE 2 with letter "A" on "S1" sends the value "NATIVE_2" to
                // ".../S1/$preset/@items/A/$layer/@items/NATIVE/source/@props/inputNum".
                TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/NATIVE/source/@props/inputNum\",\"value\":\"NATIVE_" + Functions.ItoA( (int)( VALUE ) ) + "\"}"  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 779;
                TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/NATIVE/source/@props/inputNum\",\"value\":\"NONE\"}"  ) ; 
                }
            
            __context__.SourceCodeLine = 780;
            SENDTODEVICE (  __context__ , TOSEND) ; 
            __context__.SourceCodeLine = 781;
            UPDATELAYER (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Turns a source number into a device source name and writes it to one layer of the given
        /// preset letter. Refused numbers raise ERR and send nothing, and UPDATELAYER is then not
        /// called either.
        /// </summary>
        private void SETLAYERSOURCE (SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , ushort VALUE ) 
            { 
            CrestronString TOSEND;
            TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString SOURCENAME;
            // Twelve characters fit every name built below, such as "SCREEN_99" or "STILL_200".
            SOURCENAME  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
            
            
            __context__.SourceCodeLine = 788;
            // The update wait is cancelled before sending and restarted after, so the xUpdate
            // follows the last change by 30 ticks.
            CancelWait ( "UPDATELAYERTIMER" ) ; 
            __context__.SourceCodeLine = 789;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE == 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 790;
                SOURCENAME  .UpdateValue ( "NONE"  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 791;
                // Source numbering: 0 is NONE, 700 and above is COLOR, 601-699 is SCREEN_(v-600),
                // 501-600 is refused, 301-500 is STILL_(v-300), and 1-300 is LIVE_v. Example: 305
                // sends STILL_5. Exactly 600 falls into the refused band, and exactly 300 sends
                // LIVE_300.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE >= 700 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 792;
                    // Any value of 700 or more sends the same name, COLOR; the amount above 700 is
                    // not sent.
                    SOURCENAME  .UpdateValue ( "COLOR"  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 793;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE > 600 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 795;
                        // SCREEN_n sources (values above 600) are only allowed when the screen
                        // name contains an "A". Otherwise the error is raised and nothing is sent.
                        if ( Functions.TestForTrue  ( ( Functions.Find( "A" , SCREENNAME ))  ) ) 
                            {
                            __context__.SourceCodeLine = 796;
                            SOURCENAME  .UpdateValue ( "SCREEN_" + Functions.ItoA( (int)( VALUE - 600 ) )  ) ; 
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 799;
                            ERR (  __context__ , "Forbidden action.", "Screens cannot display PROGRAMS or PREVIEWS") ; 
                            __context__.SourceCodeLine = 800;
                            return ; 
                            } 
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 803;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE > 500 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 805;
                            ERR (  __context__ , "Forbidden action.", "Screens cannot display PROGRAMS or PREVIEWS") ; 
                            __context__.SourceCodeLine = 806;
                            return ; 
                            } 
                        
                        __context__.SourceCodeLine = 808;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE > 300 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 809;
                            SOURCENAME  .UpdateValue ( "STILL_" + Functions.ItoA( (int)( VALUE - 300 ) )  ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 811;
                            SOURCENAME  .UpdateValue ( "LIVE_" + Functions.ItoA( (int)( VALUE ) )  ) ; 
                            }
                        
                        } 
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 813;
            // Example: 305 for index 2 under "B" sends "STILL_5" to
            // ".../$preset/@items/B/$layer/@items/2/source/@props/inputNum".
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/source/@props/inputNum\",\"value\":\"" + SOURCENAME + "\"}"  ) ; 
            __context__.SourceCodeLine = 814;
            SENDTODEVICE (  __context__ , TOSEND) ; 
            __context__.SourceCodeLine = 815;
            UPDATELAYER (  __context__  ) ; 
            
            }
            
        private void SETLAYERWIDTH (SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , ushort VALUE ) 
            { 
            CrestronString TOSEND;
            TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 820;
            CancelWait ( "UPDATELAYERTIMER" ) ; 
            __context__.SourceCodeLine = 821;
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/position/@props/sizeH\",\"value\":" + Functions.ItoA( (int)( VALUE ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 822;
            SENDTODEVICE (  __context__ , TOSEND) ; 
            __context__.SourceCodeLine = 823;
            UPDATELAYER (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Vertical-size counterpart of SETLAYERWIDTH, writing sizeV.
        /// </summary>
        private void SETLAYERHEIGHT (SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , ushort VALUE ) 
            { 
            CrestronString TOSEND;
            TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 828;
            CancelWait ( "UPDATELAYERTIMER" ) ; 
            __context__.SourceCodeLine = 829;
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/position/@props/sizeV\",\"value\":" + Functions.ItoA( (int)( VALUE ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 830;
            SENDTODEVICE (  __context__ , TOSEND) ; 
            __context__.SourceCodeLine = 831;
            UPDATELAYER (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Writes posV, the device's vertical position. VALUE is a short so it can be negative: -20
        /// is sent as "value":-20.
        /// </summary>
        private void SETLAYERTOP (SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , short VALUE ) 
            { 
            CrestronString TOSEND;
            TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 836;
            CancelWait ( "UPDATELAYERTIMER" ) ; 
            __context__.SourceCodeLine = 837;
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/position/@props/posV\",\"value\":" + Functions.ItoA( (int)( VALUE ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 838;
            SENDTODEVICE (  __context__ , TOSEND) ; 
            __context__.SourceCodeLine = 839;
            UPDATELAYER (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Writes posH, the horizontal counterpart of SETLAYERTOP.
        /// </summary>
        private void SETLAYERLEFT (SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , short VALUE ) 
            { 
            CrestronString TOSEND;
            TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 844;
            CancelWait ( "UPDATELAYERTIMER" ) ; 
            __context__.SourceCodeLine = 845;
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/position/@props/posH\",\"value\":" + Functions.ItoA( (int)( VALUE ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 846;
            SENDTODEVICE (  __context__ , TOSEND) ; 
            __context__.SourceCodeLine = 847;
            // The wait is cancelled twice on this path. UPDATELAYER restarts it either way.
            CancelWait ( "UPDATELAYERTIMER" ) ; 
            __context__.SourceCodeLine = 848;
            UPDATELAYER (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Writes a layer's edge style list. VALUE is placed inside the brackets as it stands, so
        /// "\"EDGE\"" yields ["EDGE"] and an empty string yields []. The request goes out before
        /// the wait is cancelled here, unlike the size setters.
        /// </summary>
        private void SETBORDER (SplusExecutionContext __context__, CrestronString TBARPOS , ushort INDEX , CrestronString VALUE ) 
            { 
            CrestronString TOSEND;
            TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 853;
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + TBARPOS + "/$layer/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/border/edge/@props/style\",\"value\":[" + VALUE + "]}"  ) ; 
            __context__.SourceCodeLine = 854;
            SENDTODEVICE (  __context__ , TOSEND) ; 
            __context__.SourceCodeLine = 855;
            CancelWait ( "UPDATELAYERTIMER" ) ; 
            __context__.SourceCodeLine = 856;
            UPDATELAYER (  __context__  ) ; 
            
            }
            
        private void RECALLLAYERPRESET (SplusExecutionContext __context__, CrestronString PREVIEWORPROGRAM , ushort INDEX , short VALUE ) 
            { 
            CrestronString TOSEND;
            TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 861;
            CancelWait ( "UPDATELAYERTIMER" ) ; 
            __context__.SourceCodeLine = 862;
            // VALUE selects the layer bank slot. It is a short, so a negative input goes into the
            // path with a minus sign.
            TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/layerBank/control/load/$slot/@items/" + Functions.ItoA( (int)( VALUE ) ) + "/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + PREVIEWORPROGRAM + "/$layer/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/@props/xRequest\",\"value\":true}"  ) ; 
            __context__.SourceCodeLine = 863;
            SENDTODEVICE (  __context__ , TOSEND) ; 
            __context__.SourceCodeLine = 864;
            CancelWait ( "UPDATELAYERTIMER" ) ; 
            __context__.SourceCodeLine = 865;
            UPDATELAYER (  __context__  ) ; 
            
            }
            
        /// <summary>
        /// Handed to the interface as retrieveInfoFn. It asks for the transition state too, so a
        /// full layer refresh follows.
        /// </summary>
        public void REFRESHINFOSCALLBACK ( ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 867;
                REFRESHINFOSFN (  __context__ , (ushort)( 1 )) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        /// <summary>
        /// Same refresh as REFRESHINFOSCALLBACK, started from the REFRESHINFOS input.
        /// </summary>
        object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 874;
                REFRESHINFOSFN (  __context__ , (ushort)( 1 )) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Sends xTake for this screen under $screenAuxGroup. TAKE_FB changes only when the take
        /// status report arrives.
        /// </summary>
        object TAKE_CMD_OnPush_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString TOSEND;
                TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
                
                
                __context__.SourceCodeLine = 880;
                TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenAuxGroup/@items/" + SCREENNAME + "/control/@props/xTake\", \"value\":true}"  ) ; 
                __context__.SourceCodeLine = 881;
                SENDTODEVICE (  __context__ , TOSEND) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Cut counterpart of the take handler, sending xCut.
        /// </summary>
        object CUT_CMD_OnPush_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString TOSEND;
                TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
                
                
                __context__.SourceCodeLine = 886;
                TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenAuxGroup/@items/" + SCREENNAME + "/control/@props/xCut\", \"value\":true}"  ) ; 
                __context__.SourceCodeLine = 887;
                SENDTODEVICE (  __context__ , TOSEND) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        object PRVNATIVESOURCE_CMD_OnChange_3 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 891;
                SETNATIVEBACKGROUND (  __context__ , PREVIEWPOSITION, (ushort)( PRVNATIVESOURCE_CMD[ 1 ] .UshortValue )) ; 
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Program counterpart of the native handler, using PROGRAMPOSITION.
        /// </summary>
        object PRGNATIVESOURCE_CMD_OnChange_4 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 895;
                SETNATIVEBACKGROUND (  __context__ , PROGRAMPOSITION, (ushort)( PRGNATIVESOURCE_CMD[ 1 ] .UshortValue )) ; 
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        object PRVSOURCE_CMD_OnChange_5 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort TBARPOS = 0;
                
                
                __context__.SourceCodeLine = 900;
                // Here TBARPOS holds the layer index, 1 to 128, not a preset letter.
                TBARPOS = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 901;
                // Index is 1-based. Indexes above the current layer count only produce a warning
                // and send nothing.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TBARPOS <= LAYERCOUNT_FB .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 902;
                    // Example: with 4 layers, element 3 sends its source and element 6 only warns.
                    SETLAYERSOURCE (  __context__ , PREVIEWPOSITION, (ushort)( TBARPOS ), (ushort)( PRVSOURCE_CMD[ TBARPOS ] .UshortValue )) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 904;
                    DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( TBARPOS )) ; 
                    } 
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Program counterpart of the preview source handler.
        /// </summary>
        object PRGSOURCE_CMD_OnChange_6 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort TBARPOS = 0;
                
                
                __context__.SourceCodeLine = 909;
                TBARPOS = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 910;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TBARPOS <= LAYERCOUNT_FB .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 911;
                    SETLAYERSOURCE (  __context__ , PROGRAMPOSITION, (ushort)( TBARPOS ), (ushort)( PRGSOURCE_CMD[ TBARPOS ] .UshortValue )) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 913;
                    DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( TBARPOS )) ; 
                    } 
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        object PRVWIDTH_CMD_OnChange_7 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                ushort NEWLEFT = 0;
                
                
                __context__.SourceCodeLine = 919;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 920;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 922;
                    // NEWLEFT = old posH - old width/2 + new width/2. Example: posH 300, width
                    // 400, new width 600 gives 300 - 200 + 300 = 400. The width is sent first and
                    // the left second, each through its own replace request.
                    NEWLEFT = (ushort) ( ((POSDIMLIST[ INDEX ].PRVLEFT - (POSDIMLIST[ INDEX ].PRVWIDTH / 2)) + (PRVWIDTH_CMD[ INDEX ] .UshortValue / 2)) ) ; 
                    __context__.SourceCodeLine = 923;
                    SETLAYERWIDTH (  __context__ , PREVIEWPOSITION, (ushort)( INDEX ), (ushort)( PRVWIDTH_CMD[ INDEX ] .UshortValue )) ; 
                    __context__.SourceCodeLine = 924;
                    // The ushort NEWLEFT carries negative results through: posH 50, width 400 and
                    // new width 100 give -100, stored as 65436 and turned back into -100 by the
                    // short cast here.
                    SETLAYERLEFT (  __context__ , PREVIEWPOSITION, (ushort)( INDEX ), (short)( NEWLEFT )) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 927;
                    DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
                    } 
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Program counterpart of the preview width handler, using the PRG fields of POSDIMLIST.
        /// </summary>
        object PRGWIDTH_CMD_OnChange_8 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                ushort NEWLEFT = 0;
                
                
                __context__.SourceCodeLine = 933;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 934;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 936;
                    NEWLEFT = (ushort) ( ((POSDIMLIST[ INDEX ].PRGLEFT - (POSDIMLIST[ INDEX ].PRGWIDTH / 2)) + (PRGWIDTH_CMD[ INDEX ] .UshortValue / 2)) ) ; 
                    __context__.SourceCodeLine = 937;
                    SETLAYERWIDTH (  __context__ , PROGRAMPOSITION, (ushort)( INDEX ), (ushort)( PRGWIDTH_CMD[ INDEX ] .UshortValue )) ; 
                    __context__.SourceCodeLine = 938;
                    SETLAYERLEFT (  __context__ , PROGRAMPOSITION, (ushort)( INDEX ), (short)( NEWLEFT )) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 941;
                    DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
                    } 
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        object PRVHEIGHT_CMD_OnChange_9 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                ushort NEWTOP = 0;
                
                
                __context__.SourceCodeLine = 947;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 948;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 950;
                    // Same shift as the width handler, applied vertically. Example: posV 200,
                    // height 100, new height 300 gives 200 - 50 + 150 = 300. It relies on
                    // POSDIMLIST having been filled by POSITIONCALLBACK for this layer.
                    NEWTOP = (ushort) ( ((POSDIMLIST[ INDEX ].PRVTOP - (POSDIMLIST[ INDEX ].PRVHEIGHT / 2)) + (PRVHEIGHT_CMD[ INDEX ] .UshortValue / 2)) ) ; 
                    __context__.SourceCodeLine = 951;
                    SETLAYERHEIGHT (  __context__ , PREVIEWPOSITION, (ushort)( INDEX ), (ushort)( PRVHEIGHT_CMD[ INDEX ] .UshortValue )) ; 
                    __context__.SourceCodeLine = 952;
                    // The height is sent before the top, in the same order as width before left in
                    // the width handlers.
                    SETLAYERTOP (  __context__ , PREVIEWPOSITION, (ushort)( INDEX ), (short)( NEWTOP )) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 955;
                    DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
                    } 
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Program counterpart of the preview height handler.
        /// </summary>
        object PRGHEIGHT_CMD_OnChange_10 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                ushort NEWTOP = 0;
                
                
                __context__.SourceCodeLine = 961;
                // The 5-tick delay comes before reading the modified index. The top correction is
                // the same as in the preview height handler.
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 962;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 963;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB .Value ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 965;
                    NEWTOP = (ushort) ( ((POSDIMLIST[ INDEX ].PRGTOP - (POSDIMLIST[ INDEX ].PRGHEIGHT / 2)) + (PRGHEIGHT_CMD[ INDEX ] .UshortValue / 2)) ) ; 
                    __context__.SourceCodeLine = 966;
                    SETLAYERHEIGHT (  __context__ , PROGRAMPOSITION, (ushort)( INDEX ), (ushort)( PRGHEIGHT_CMD[ INDEX ] .UshortValue )) ; 
                    __context__.SourceCodeLine = 967;
                    SETLAYERTOP (  __context__ , PROGRAMPOSITION, (ushort)( INDEX ), (short)( NEWTOP )) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 969;
                    DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
                    } 
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        object PRVTOP_CMD_OnChange_11 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 974;
                // The index is read after this delay; the preview height handler has no such
                // delay.
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 975;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 976;
                // Uses PRVHEIGHT_FB, the last reported height, so a height that was sent but not
                // yet reported back is not taken into account.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB .Value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 977;
                    // The device takes posV offset by half the height, so the sent value is top +
                    // height/2, using the height feedback. Example: top 100 with height 400 sends
                    // 300.
                    SETLAYERTOP (  __context__ , PREVIEWPOSITION, (ushort)( INDEX ), (short)( (PRVTOP_CMD[ INDEX ] .ShortValue + (PRVHEIGHT_FB[ INDEX ] .Value / 2)) )) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 979;
                    DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Program counterpart of the preview top handler, using PRGHEIGHT_FB.
        /// </summary>
        object PRGTOP_CMD_OnChange_12 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 984;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 985;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 986;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB .Value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 987;
                    SETLAYERTOP (  __context__ , PROGRAMPOSITION, (ushort)( INDEX ), (short)( (PRGTOP_CMD[ INDEX ] .ShortValue + (PRGHEIGHT_FB[ INDEX ] .Value / 2)) )) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 989;
                    DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Uses PRVWIDTH_FB, the last reported width, in the same way as the top handler uses the
        /// height.
        /// </summary>
        object PRVLEFT_CMD_OnChange_13 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 994;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 995;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 996;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB .Value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 997;
                    // Sent posH is left + width/2, from the width feedback. Example: left 50 with
                    // width 200 sends 150.
                    SETLAYERLEFT (  __context__ , PREVIEWPOSITION, (ushort)( INDEX ), (short)( (PRVLEFT_CMD[ INDEX ] .ShortValue + (PRVWIDTH_FB[ INDEX ] .Value / 2)) )) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 999;
                    DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        object PRGLEFT_CMD_OnChange_14 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 1004;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1005;
                // Here the index is read before the delay, the other way round from the three
                // handlers above.
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 1006;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( INDEX <= LAYERCOUNT_FB .Value ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1007;
                    SETLAYERLEFT (  __context__ , PROGRAMPOSITION, (ushort)( INDEX ), (short)( (PRGLEFT_CMD[ INDEX ] .ShortValue + (PRGWIDTH_FB[ INDEX ] .Value / 2)) )) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 1009;
                    DISPLAYLAYERCOUNTWARNING (  __context__ , (ushort)( INDEX )) ; 
                    }
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Sends EDGE for the element that fired. No layer-count check is made, so any of the 128
        /// elements sends a request.
        /// </summary>
        object ENABLEPREVBORDER_CMD_OnPush_15 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString STYLE;
                STYLE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
                
                
                __context__.SourceCodeLine = 1014;
                // The quotes are part of the value because SETBORDER wraps it in a JSON array.
                STYLE  .UpdateValue ( "\"EDGE\""  ) ; 
                __context__.SourceCodeLine = 1015;
                SETBORDER (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), STYLE) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        object DISABLEPREVBORDER_CMD_OnPush_16 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 1019;
                // An empty string sends an empty style array "[]", which clears the edge style.
                SETBORDER (  __context__ , PREVIEWPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "") ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Program counterpart, applied to the letter in PROGRAMPOSITION.
        /// </summary>
        object ENABLEPROGBORDER_CMD_OnPush_17 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString STYLE;
                STYLE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 32, this );
                
                
                __context__.SourceCodeLine = 1024;
                STYLE  .UpdateValue ( "\"EDGE\""  ) ; 
                __context__.SourceCodeLine = 1025;
                SETBORDER (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), STYLE) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Program counterpart of the preview disable handler.
        /// </summary>
        object DISABLEPROGBORDER_CMD_OnPush_18 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 1029;
                SETBORDER (  __context__ , PROGRAMPOSITION, (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ), "") ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        object BORDERCOLOR_CMD_OnChange_19 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                CrestronString TOSEND;
                TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
                
                // Starts empty and is filled by splitData through ref, with count holding the
                // number of parts.
                ResponseStruct COLORS = default( ResponseStruct );
                
                
                __context__.SourceCodeLine = 1036;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1037;
                // Example: "255,0" splits into 2 parts and only warns.
                libAnalogway.StringHelper.splitData( BORDERCOLOR_CMD[ INDEX ] .ToString(), ",", ref COLORS ) ; 
                __context__.SourceCodeLine = 1038;
                // Exactly three comma-separated parts are required. Anything else only raises a
                // warning.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( COLORS.count == 3 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1040;
                    // The color is always written to the program preset's layer, whichever
                    // position is active. Each component goes through Atoi/ItoA, so non-numeric
                    // text becomes 0. Example: "255,0,10" sends red 255, green 0, blue 10.
                    TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/" + PROGRAMPOSITION + "/$layer/@items/" + Functions.ItoA( (int)( INDEX ) ) + "/border/edge/color/@props\",\"value\":{\"red\":" + Functions.ItoA( (int)( Functions.Atoi( COLORS.dataElts[ 0 ] ) ) ) + ", \"green\":" + Functions.ItoA( (int)( Functions.Atoi( COLORS.dataElts[ 1 ] ) ) ) + " , \"blue\":" + Functions.ItoA( (int)( Functions.Atoi( COLORS.dataElts[ 2 ] ) ) ) + "}}"  ) ; 
                    __context__.SourceCodeLine = 1042;
                    SENDTODEVICE (  __context__ , TOSEND) ; 
                    __context__.SourceCodeLine = 1043;
                    CancelWait ( "UPDATELAYERTIMER" ) ; 
                    __context__.SourceCodeLine = 1044;
                    UPDATELAYER (  __context__  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1047;
                    WARN (  __context__ , "Bad layer color format to apply: ", BORDERCOLOR_CMD[ INDEX ]) ; 
                    } 
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Reads the element as ShortValue, so an input of 40000 arrives as -25536 and goes into
        /// the slot segment as that number.
        /// </summary>
        object RECALLPRESETPREVIEWLAYER_CMD_OnChange_20 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 1052;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1053;
                // The literal "PREVIEW"/"PROGRAM" goes into the preset segment, not the A/B
                // position.
                RECALLLAYERPRESET (  __context__ , "PREVIEW", (ushort)( INDEX ), (short)( RECALLPRESETPREVIEWLAYER_CMD[ INDEX ] .ShortValue )) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Program counterpart, writing the literal PROGRAM into the preset segment.
        /// </summary>
        object RECALLPRESETPROGRAMLAYER_CMD_OnChange_21 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 1058;
                INDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 1059;
                RECALLLAYERPRESET (  __context__ , "PROGRAM", (ushort)( INDEX ), (short)( RECALLPRESETPROGRAMLAYER_CMD[ INDEX ] .ShortValue )) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Requests copy mode on; COPYSCREENMODEENABLED_FB follows from the copyMode report, not
        /// from this push.
        /// </summary>
        object ENABLECOPYSCREENMODE_CMD_OnPush_22 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString TOSEND;
                TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
                
                
                __context__.SourceCodeLine = 1064;
                TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenAuxGroup/@items/" + SCREENNAME + "/control/@props/copyMode\",\"value\":true}"  ) ; 
                __context__.SourceCodeLine = 1065;
                SENDTODEVICE (  __context__ , TOSEND) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Requests copy mode off, the counterpart of the enable handler.
        /// </summary>
        object DISABLECOPYSCREENMODE_CMD_OnPush_23 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                CrestronString TOSEND;
                TOSEND  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
                
                
                __context__.SourceCodeLine = 1070;
                TOSEND  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$screenAuxGroup/@items/" + SCREENNAME + "/control/@props/copyMode\",\"value\":false}"  ) ; 
                __context__.SourceCodeLine = 1071;
                SENDTODEVICE (  __context__ , TOSEND) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Builds one CallbackRegister holding the module name, every path template with its
        /// callback and the refresh entry point, then hands it to the interface. Until that last
        /// call no device answer reaches this module's callbacks.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            CrestronString TEMPLATE;
            TEMPLATE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CallbackRegister REGISTER = new CallbackRegister();
            
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 1082;
                // Example: SCREENNAME "S1" gives the name "AnalogwayScreenAux S1".
                REGISTER . name = ( "AnalogwayScreenAux " + SCREENNAME ) .ToString() ; 
                __context__.SourceCodeLine = 1083;
                // Any screen name containing "S" is treated as $screen, and everything else as
                // $auxiliary. This also decides the path roots used by all requests and templates.
                if ( Functions.TestForTrue  ( ( Functions.Find( "S" , SCREENNAME ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 1085;
                    SCREENTYPE  .UpdateValue ( "$screen"  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 1089;
                    SCREENTYPE  .UpdateValue ( "$auxiliary"  ) ; 
                    } 
                
                __context__.SourceCodeLine = 1092;
                // Templates are built after initialization completes, so SCREENNAME holds its
                // configured value.
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 1096;
                // The template text includes the surrounding double quotes.
                TEMPLATE  .UpdateValue ( "\"DeviceObject/$screenAuxGroup/@items/" + SCREENNAME + "/status/@props/isUsed\""  ) ; 
                __context__.SourceCodeLine = 1097;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1098;
                // Each template is followed by its callback. Templates and callbacks are paired in
                // the order they are added to REGISTER.
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( SCREENAVAILABLECALLBACK ) ; 
                __context__.SourceCodeLine = 1100;
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/status/size/@props/sizeH\""  ) ; 
                __context__.SourceCodeLine = 1101;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1102;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( SCREENWIDTHCALLBACK ) ; 
                __context__.SourceCodeLine = 1104;
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/status/size/@props/sizeV\""  ) ; 
                __context__.SourceCodeLine = 1105;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1106;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( SCREENHEIGHTCALLBACK ) ; 
                __context__.SourceCodeLine = 1108;
                // The single layerCount property goes to LAYERCOUNTCALLBACK and its debounce,
                // while the same count inside a whole /status object goes to SCREENSTATUSCALLBACK.
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/status/@props/layerCount\""  ) ; 
                __context__.SourceCodeLine = 1109;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1110;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( LAYERCOUNTCALLBACK ) ; 
                __context__.SourceCodeLine = 1112;
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/control/@props/transitionGroup\""  ) ; 
                __context__.SourceCodeLine = 1113;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1114;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( GROUPCALLBACK ) ; 
                __context__.SourceCodeLine = 1116;
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/control/@props/label\""  ) ; 
                __context__.SourceCodeLine = 1117;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1118;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( LABELCALLBACK ) ; 
                __context__.SourceCodeLine = 1121;
                // _?_VAL_!_ marks a wildcard segment. Its text arrives in the response's dataElts,
                // in order: preset letter, then layer index.
                TEMPLATE  .UpdateValue ( "\"DeviceObject/$screenAuxGroup/@items/_?_VAL_!_/status/@props/transition\""  ) ; 
                __context__.SourceCodeLine = 1122;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1123;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( TBARSTATECALLBACK ) ; 
                __context__.SourceCodeLine = 1125;
                // Two wildcards: dataElts[0] gets the preset letter and dataElts[1] the layer
                // index, which can be NATIVE since the native background is a layer item too.
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/source\""  ) ; 
                __context__.SourceCodeLine = 1126;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1127;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( SOURCECALLBACK ) ; 
                __context__.SourceCodeLine = 1129;
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/position\""  ) ; 
                __context__.SourceCodeLine = 1130;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1131;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( POSITIONCALLBACK ) ; 
                __context__.SourceCodeLine = 1133;
                // The style property alone goes to BORDERENABLECALLBACK, and the whole
                // border/edge/@props object goes to BORDERCALLBACK further down; both write the
                // same flags.
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/border/edge/@props/style\""  ) ; 
                __context__.SourceCodeLine = 1134;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1135;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( BORDERENABLECALLBACK ) ; 
                __context__.SourceCodeLine = 1137;
                // These three templates have a single wildcard, so in their callbacks dataElts[0]
                // is the layer index.
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$layer/@items/_?_VAL_!_/status/@props/capability\""  ) ; 
                __context__.SourceCodeLine = 1138;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1139;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( LAYERCAPABILITIESCALLBACK ) ; 
                __context__.SourceCodeLine = 1141;
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$layer/@items/_?_VAL_!_/status/@props/up\""  ) ; 
                __context__.SourceCodeLine = 1142;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1143;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( PROGRAMLAYEROUTOFCAPACITIESUPCALLBACK ) ; 
                __context__.SourceCodeLine = 1145;
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$layer/@items/_?_VAL_!_/status/@props/down\""  ) ; 
                __context__.SourceCodeLine = 1146;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1147;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( PROGRAMLAYEROUTOFCAPACITIESDOWNCALLBACK ) ; 
                __context__.SourceCodeLine = 1149;
                TEMPLATE  .UpdateValue ( "\"DeviceObject/$screenAuxGroup/@items/" + SCREENNAME + "/control/@props/copyMode\""  ) ; 
                __context__.SourceCodeLine = 1150;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1151;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( COPYSCREENMODECALLBACK ) ; 
                __context__.SourceCodeLine = 1153;
                // Answers on this path drive TAKE_FB through TAKEFEEDBACKCALLBACK.
                TEMPLATE  .UpdateValue ( "\"DeviceObject/$screenAuxGroup/@items/" + SCREENNAME + "/status/@props/take\""  ) ; 
                __context__.SourceCodeLine = 1154;
                REGISTER . addParserTemplate ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1155;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( TAKEFEEDBACKCALLBACK ) ; 
                __context__.SourceCodeLine = 1159;
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/status\""  ) ; 
                __context__.SourceCodeLine = 1160;
                // Whole-object templates use the NoRegister variant, unlike the single-property
                // ones above.
                REGISTER . addParserTemplateNoRegister ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1161;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( SCREENSTATUSCALLBACK ) ; 
                __context__.SourceCodeLine = 1163;
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/control\""  ) ; 
                __context__.SourceCodeLine = 1164;
                REGISTER . addParserTemplateNoRegister ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1165;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( SCREENCONTROLSTATECALLBACK ) ; 
                __context__.SourceCodeLine = 1167;
                TEMPLATE  .UpdateValue ( "\"DeviceObject/" + SCREENTYPE + "/@items/" + SCREENNAME + "/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/border/edge/@props\""  ) ; 
                __context__.SourceCodeLine = 1168;
                REGISTER . addParserTemplateNoRegister ( TEMPLATE .ToString()) ; 
                __context__.SourceCodeLine = 1169;
                REGISTER . parserFn = new CallbackRegister.CallbackFunction( BORDERCALLBACK ) ; 
                __context__.SourceCodeLine = 1172;
                // Called to re-query the state after the module is registered with the shared
                // interface.
                REGISTER . retrieveInfoFn = new CallbackRegister.RetrieveInfosFunction( REFRESHINFOSCALLBACK ) ; 
                __context__.SourceCodeLine = 1173;
                // Registration comes last, once every template and callback is in place.
                libAnalogway.AnalogwayInterface.addFunctionRegister( REGISTER ) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler();
            }
            return __obj__;
            }
            
        
        /// <summary>
        /// Creates the strings, POSDIMLIST, every signal under its number, the wait delegates and
        /// the input handlers. HostProgram calls this before reading the fields, which are null
        /// until then.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            // Twelve characters fit "$auxiliary", the longer of the two types.
            SCREENTYPE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
            // Both letters start empty, which is the state RETRIEVELAYERINFOS polls on.
            PREVIEWPOSITION  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
            PROGRAMPOSITION  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 12, this );
            // 129 entries so that layer indexes 1-128 can be used directly. Entry 0 is only
            // reached by indexes that parse to 0.
            POSDIMLIST  = new STPOSDIM[ 129 ];
            for( uint i = 0; i < 129; i++ )
            {
                // Each entry gets its own STPOSDIM object, so layers do not share stored values.
                POSDIMLIST [i] = new STPOSDIM( this, true );
                POSDIMLIST [i].PopulateCustomAttributeList( false );
                
            }
            
            REFRESHINFOS = new DigitalInput( REFRESHINFOS__DigitalInput__, this );
            m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
            
            TAKE_CMD = new DigitalInput( TAKE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( TAKE_CMD__DigitalInput__, TAKE_CMD );
            
            CUT_CMD = new DigitalInput( CUT_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( CUT_CMD__DigitalInput__, CUT_CMD );
            
            ENABLEPREVBORDER_CMD = new InOutArray<DigitalInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                // An array element gets its own number, base plus i, as well as the array's base
                // number; element i+1 of ENABLEPREVBORDER_CMD gets 3 + i.
                ENABLEPREVBORDER_CMD[i+1] = new DigitalInput( ENABLEPREVBORDER_CMD__DigitalInput__ + i, ENABLEPREVBORDER_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( ENABLEPREVBORDER_CMD__DigitalInput__ + i, ENABLEPREVBORDER_CMD[i+1] );
            }
            
            DISABLEPREVBORDER_CMD = new InOutArray<DigitalInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                DISABLEPREVBORDER_CMD[i+1] = new DigitalInput( DISABLEPREVBORDER_CMD__DigitalInput__ + i, DISABLEPREVBORDER_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( DISABLEPREVBORDER_CMD__DigitalInput__ + i, DISABLEPREVBORDER_CMD[i+1] );
            }
            
            ENABLEPROGBORDER_CMD = new InOutArray<DigitalInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                ENABLEPROGBORDER_CMD[i+1] = new DigitalInput( ENABLEPROGBORDER_CMD__DigitalInput__ + i, ENABLEPROGBORDER_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( ENABLEPROGBORDER_CMD__DigitalInput__ + i, ENABLEPROGBORDER_CMD[i+1] );
            }
            
            DISABLEPROGBORDER_CMD = new InOutArray<DigitalInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                DISABLEPROGBORDER_CMD[i+1] = new DigitalInput( DISABLEPROGBORDER_CMD__DigitalInput__ + i, DISABLEPROGBORDER_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( DISABLEPROGBORDER_CMD__DigitalInput__ + i, DISABLEPROGBORDER_CMD[i+1] );
            }
            
            ENABLECOPYSCREENMODE_CMD = new InOutArray<DigitalInput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                ENABLECOPYSCREENMODE_CMD[i+1] = new DigitalInput( ENABLECOPYSCREENMODE_CMD__DigitalInput__ + i, ENABLECOPYSCREENMODE_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( ENABLECOPYSCREENMODE_CMD__DigitalInput__ + i, ENABLECOPYSCREENMODE_CMD[i+1] );
            }
            
            DISABLECOPYSCREENMODE_CMD = new InOutArray<DigitalInput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                DISABLECOPYSCREENMODE_CMD[i+1] = new DigitalInput( DISABLECOPYSCREENMODE_CMD__DigitalInput__ + i, DISABLECOPYSCREENMODE_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( DISABLECOPYSCREENMODE_CMD__DigitalInput__ + i, DISABLECOPYSCREENMODE_CMD[i+1] );
            }
            
            BUSY = new DigitalOutput( BUSY__DigitalOutput__, this );
            m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
            
            TAKE_FB = new DigitalOutput( TAKE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( TAKE_FB__DigitalOutput__, TAKE_FB );
            
            IS_AVAILABLE_FB = new DigitalOutput( IS_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( IS_AVAILABLE_FB__DigitalOutput__, IS_AVAILABLE_FB );
            
            PREVBORDERENABLED_FB = new InOutArray<DigitalOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                // Output elements take only their own number, base plus i, and are added to the
                // output list under it.
                PREVBORDERENABLED_FB[i+1] = new DigitalOutput( PREVBORDERENABLED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PREVBORDERENABLED_FB__DigitalOutput__ + i, PREVBORDERENABLED_FB[i+1] );
            }
            
            PROGBORDERENABLED_FB = new InOutArray<DigitalOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PROGBORDERENABLED_FB[i+1] = new DigitalOutput( PROGBORDERENABLED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PROGBORDERENABLED_FB__DigitalOutput__ + i, PROGBORDERENABLED_FB[i+1] );
            }
            
            PREVIEWLAYEROUTOFCAPABILITIES_FB = new InOutArray<DigitalOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PREVIEWLAYEROUTOFCAPABILITIES_FB[i+1] = new DigitalOutput( PREVIEWLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PREVIEWLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, PREVIEWLAYEROUTOFCAPABILITIES_FB[i+1] );
            }
            
            PROGRAMLAYEROUTOFCAPABILITIES_FB = new InOutArray<DigitalOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PROGRAMLAYEROUTOFCAPABILITIES_FB[i+1] = new DigitalOutput( PROGRAMLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PROGRAMLAYEROUTOFCAPABILITIES_FB__DigitalOutput__ + i, PROGRAMLAYEROUTOFCAPABILITIES_FB[i+1] );
            }
            
            COPYSCREENMODEENABLED_FB = new InOutArray<DigitalOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                COPYSCREENMODEENABLED_FB[i+1] = new DigitalOutput( COPYSCREENMODEENABLED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( COPYSCREENMODEENABLED_FB__DigitalOutput__ + i, COPYSCREENMODEENABLED_FB[i+1] );
            }
            
            PRVNATIVESOURCE_CMD = new InOutArray<AnalogInput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                PRVNATIVESOURCE_CMD[i+1] = new AnalogInput( PRVNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRVNATIVESOURCE_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRVNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRVNATIVESOURCE_CMD[i+1] );
            }
            
            PRVSOURCE_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRVSOURCE_CMD[i+1] = new AnalogInput( PRVSOURCE_CMD__AnalogSerialInput__ + i, PRVSOURCE_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRVSOURCE_CMD__AnalogSerialInput__ + i, PRVSOURCE_CMD[i+1] );
            }
            
            PRVWIDTH_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRVWIDTH_CMD[i+1] = new AnalogInput( PRVWIDTH_CMD__AnalogSerialInput__ + i, PRVWIDTH_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRVWIDTH_CMD__AnalogSerialInput__ + i, PRVWIDTH_CMD[i+1] );
            }
            
            PRVHEIGHT_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRVHEIGHT_CMD[i+1] = new AnalogInput( PRVHEIGHT_CMD__AnalogSerialInput__ + i, PRVHEIGHT_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRVHEIGHT_CMD__AnalogSerialInput__ + i, PRVHEIGHT_CMD[i+1] );
            }
            
            PRVTOP_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRVTOP_CMD[i+1] = new AnalogInput( PRVTOP_CMD__AnalogSerialInput__ + i, PRVTOP_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRVTOP_CMD__AnalogSerialInput__ + i, PRVTOP_CMD[i+1] );
            }
            
            PRVLEFT_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRVLEFT_CMD[i+1] = new AnalogInput( PRVLEFT_CMD__AnalogSerialInput__ + i, PRVLEFT_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRVLEFT_CMD__AnalogSerialInput__ + i, PRVLEFT_CMD[i+1] );
            }
            
            PRGNATIVESOURCE_CMD = new InOutArray<AnalogInput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                PRGNATIVESOURCE_CMD[i+1] = new AnalogInput( PRGNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRGNATIVESOURCE_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRGNATIVESOURCE_CMD__AnalogSerialInput__ + i, PRGNATIVESOURCE_CMD[i+1] );
            }
            
            PRGSOURCE_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRGSOURCE_CMD[i+1] = new AnalogInput( PRGSOURCE_CMD__AnalogSerialInput__ + i, PRGSOURCE_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRGSOURCE_CMD__AnalogSerialInput__ + i, PRGSOURCE_CMD[i+1] );
            }
            
            PRGWIDTH_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRGWIDTH_CMD[i+1] = new AnalogInput( PRGWIDTH_CMD__AnalogSerialInput__ + i, PRGWIDTH_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRGWIDTH_CMD__AnalogSerialInput__ + i, PRGWIDTH_CMD[i+1] );
            }
            
            PRGHEIGHT_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRGHEIGHT_CMD[i+1] = new AnalogInput( PRGHEIGHT_CMD__AnalogSerialInput__ + i, PRGHEIGHT_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRGHEIGHT_CMD__AnalogSerialInput__ + i, PRGHEIGHT_CMD[i+1] );
            }
            
            PRGTOP_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRGTOP_CMD[i+1] = new AnalogInput( PRGTOP_CMD__AnalogSerialInput__ + i, PRGTOP_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRGTOP_CMD__AnalogSerialInput__ + i, PRGTOP_CMD[i+1] );
            }
            
            PRGLEFT_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRGLEFT_CMD[i+1] = new AnalogInput( PRGLEFT_CMD__AnalogSerialInput__ + i, PRGLEFT_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRGLEFT_CMD__AnalogSerialInput__ + i, PRGLEFT_CMD[i+1] );
            }
            
            RECALLPRESETPREVIEWLAYER_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                RECALLPRESETPREVIEWLAYER_CMD[i+1] = new AnalogInput( RECALLPRESETPREVIEWLAYER_CMD__AnalogSerialInput__ + i, RECALLPRESETPREVIEWLAYER_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( RECALLPRESETPREVIEWLAYER_CMD__AnalogSerialInput__ + i, RECALLPRESETPREVIEWLAYER_CMD[i+1] );
            }
            
            RECALLPRESETPROGRAMLAYER_CMD = new InOutArray<AnalogInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                RECALLPRESETPROGRAMLAYER_CMD[i+1] = new AnalogInput( RECALLPRESETPROGRAMLAYER_CMD__AnalogSerialInput__ + i, RECALLPRESETPROGRAMLAYER_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( RECALLPRESETPROGRAMLAYER_CMD__AnalogSerialInput__ + i, RECALLPRESETPROGRAMLAYER_CMD[i+1] );
            }
            
            SCREENWIDTH_FB = new AnalogOutput( SCREENWIDTH_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SCREENWIDTH_FB__AnalogSerialOutput__, SCREENWIDTH_FB );
            
            SCREENHEIGHT_FB = new AnalogOutput( SCREENHEIGHT_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SCREENHEIGHT_FB__AnalogSerialOutput__, SCREENHEIGHT_FB );
            
            LAYERCOUNT_FB = new AnalogOutput( LAYERCOUNT_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( LAYERCOUNT_FB__AnalogSerialOutput__, LAYERCOUNT_FB );
            
            PRVNATIVESOURCE_FB = new InOutArray<AnalogOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                PRVNATIVESOURCE_FB[i+1] = new AnalogOutput( PRVNATIVESOURCE_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVNATIVESOURCE_FB__AnalogSerialOutput__ + i, PRVNATIVESOURCE_FB[i+1] );
            }
            
            PRVSOURCE_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRVSOURCE_FB[i+1] = new AnalogOutput( PRVSOURCE_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVSOURCE_FB__AnalogSerialOutput__ + i, PRVSOURCE_FB[i+1] );
            }
            
            PRVBACKUPORIGINSOURCE_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRVBACKUPORIGINSOURCE_FB[i+1] = new AnalogOutput( PRVBACKUPORIGINSOURCE_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVBACKUPORIGINSOURCE_FB__AnalogSerialOutput__ + i, PRVBACKUPORIGINSOURCE_FB[i+1] );
            }
            
            PRVWIDTH_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRVWIDTH_FB[i+1] = new AnalogOutput( PRVWIDTH_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVWIDTH_FB__AnalogSerialOutput__ + i, PRVWIDTH_FB[i+1] );
            }
            
            PRVHEIGHT_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRVHEIGHT_FB[i+1] = new AnalogOutput( PRVHEIGHT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVHEIGHT_FB__AnalogSerialOutput__ + i, PRVHEIGHT_FB[i+1] );
            }
            
            PRVTOP_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRVTOP_FB[i+1] = new AnalogOutput( PRVTOP_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVTOP_FB__AnalogSerialOutput__ + i, PRVTOP_FB[i+1] );
            }
            
            PRVLEFT_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRVLEFT_FB[i+1] = new AnalogOutput( PRVLEFT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVLEFT_FB__AnalogSerialOutput__ + i, PRVLEFT_FB[i+1] );
            }
            
            PRGNATIVESOURCE_FB = new InOutArray<AnalogOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                PRGNATIVESOURCE_FB[i+1] = new AnalogOutput( PRGNATIVESOURCE_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGNATIVESOURCE_FB__AnalogSerialOutput__ + i, PRGNATIVESOURCE_FB[i+1] );
            }
            
            PRGSOURCE_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRGSOURCE_FB[i+1] = new AnalogOutput( PRGSOURCE_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGSOURCE_FB__AnalogSerialOutput__ + i, PRGSOURCE_FB[i+1] );
            }
            
            PRGBACKUPORIGINSOURCE_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRGBACKUPORIGINSOURCE_FB[i+1] = new AnalogOutput( PRGBACKUPORIGINSOURCE_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGBACKUPORIGINSOURCE_FB__AnalogSerialOutput__ + i, PRGBACKUPORIGINSOURCE_FB[i+1] );
            }
            
            PRGWIDTH_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRGWIDTH_FB[i+1] = new AnalogOutput( PRGWIDTH_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGWIDTH_FB__AnalogSerialOutput__ + i, PRGWIDTH_FB[i+1] );
            }
            
            PRGHEIGHT_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRGHEIGHT_FB[i+1] = new AnalogOutput( PRGHEIGHT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGHEIGHT_FB__AnalogSerialOutput__ + i, PRGHEIGHT_FB[i+1] );
            }
            
            PRGTOP_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRGTOP_FB[i+1] = new AnalogOutput( PRGTOP_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGTOP_FB__AnalogSerialOutput__ + i, PRGTOP_FB[i+1] );
            }
            
            PRGLEFT_FB = new InOutArray<AnalogOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                PRGLEFT_FB[i+1] = new AnalogOutput( PRGLEFT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGLEFT_FB__AnalogSerialOutput__ + i, PRGLEFT_FB[i+1] );
            }
            
            BORDERCOLOR_CMD = new InOutArray<StringInput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                // Each border color element holds up to 32 characters, enough for text such as
                // "255,255,255".
                BORDERCOLOR_CMD[i+1] = new StringInput( BORDERCOLOR_CMD__AnalogSerialInput__ + i, BORDERCOLOR_CMD__AnalogSerialInput__, 32, this );
                m_StringInputList.Add( BORDERCOLOR_CMD__AnalogSerialInput__ + i, BORDERCOLOR_CMD[i+1] );
            }
            
            SCREENGROUP_TXT = new InOutArray<StringOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                SCREENGROUP_TXT[i+1] = new StringOutput( SCREENGROUP_TXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( SCREENGROUP_TXT__AnalogSerialOutput__ + i, SCREENGROUP_TXT[i+1] );
            }
            
            SCREENLABEL_TXT = new InOutArray<StringOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                SCREENLABEL_TXT[i+1] = new StringOutput( SCREENLABEL_TXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( SCREENLABEL_TXT__AnalogSerialOutput__ + i, SCREENLABEL_TXT[i+1] );
            }
            
            LAYERCAPABILITIES_FB = new InOutArray<StringOutput>( 128, this );
            for( uint i = 0; i < 128; i++ )
            {
                LAYERCAPABILITIES_FB[i+1] = new StringOutput( LAYERCAPABILITIES_FB__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( LAYERCAPABILITIES_FB__AnalogSerialOutput__ + i, LAYERCAPABILITIES_FB[i+1] );
            }
            
            ERROR_TXT = new InOutArray<StringOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                ERROR_TXT[i+1] = new StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
            }
            
            SCREENNAME = new StringParameter( SCREENNAME__Parameter__, this );
            m_ParameterList.Add( SCREENNAME__Parameter__, SCREENNAME );
            
            // The four delegates that CreateWait receives, one per named wait.
            LAYER_COUNT_TIMER_Callback = new WaitFunction( LAYER_COUNT_TIMER_CallbackFn );
            __SPLS_TMPVAR__WAITLABEL_78___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_78___CallbackFn );
            CHECK_LAYER_POS_TIMER_Callback = new WaitFunction( CHECK_LAYER_POS_TIMER_CallbackFn );
            UPDATELAYERTIMER_Callback = new WaitFunction( UPDATELAYERTIMER_CallbackFn );
            
            // Digital inputs react to a push, analog inputs to a change of value and string inputs
            // to a serial change. All elements of an array share one handler, which finds its
            // element through GetLastModifiedArrayIndex.
            REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
            TAKE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( TAKE_CMD_OnPush_1, false ) );
            CUT_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( CUT_CMD_OnPush_2, false ) );
            for( uint i = 0; i < 1; i++ )
                PRVNATIVESOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVNATIVESOURCE_CMD_OnChange_3, false ) );
                
            for( uint i = 0; i < 1; i++ )
                PRGNATIVESOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGNATIVESOURCE_CMD_OnChange_4, false ) );
                
            for( uint i = 0; i < 128; i++ )
                PRVSOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVSOURCE_CMD_OnChange_5, false ) );
                
            for( uint i = 0; i < 128; i++ )
                PRGSOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGSOURCE_CMD_OnChange_6, false ) );
                
            for( uint i = 0; i < 128; i++ )
                PRVWIDTH_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVWIDTH_CMD_OnChange_7, false ) );
                
            for( uint i = 0; i < 128; i++ )
                PRGWIDTH_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGWIDTH_CMD_OnChange_8, false ) );
                
            for( uint i = 0; i < 128; i++ )
                PRVHEIGHT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVHEIGHT_CMD_OnChange_9, false ) );
                
            for( uint i = 0; i < 128; i++ )
                PRGHEIGHT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGHEIGHT_CMD_OnChange_10, false ) );
                
            for( uint i = 0; i < 128; i++ )
                PRVTOP_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVTOP_CMD_OnChange_11, false ) );
                
            for( uint i = 0; i < 128; i++ )
                PRGTOP_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGTOP_CMD_OnChange_12, false ) );
                
            for( uint i = 0; i < 128; i++ )
                PRVLEFT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVLEFT_CMD_OnChange_13, false ) );
                
            for( uint i = 0; i < 128; i++ )
                PRGLEFT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGLEFT_CMD_OnChange_14, false ) );
                
            for( uint i = 0; i < 128; i++ )
                ENABLEPREVBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEPREVBORDER_CMD_OnPush_15, false ) );
                
            for( uint i = 0; i < 128; i++ )
                DISABLEPREVBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLEPREVBORDER_CMD_OnPush_16, false ) );
                
            for( uint i = 0; i < 128; i++ )
                ENABLEPROGBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEPROGBORDER_CMD_OnPush_17, false ) );
                
            for( uint i = 0; i < 128; i++ )
                DISABLEPROGBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLEPROGBORDER_CMD_OnPush_18, false ) );
                
            for( uint i = 0; i < 128; i++ )
                BORDERCOLOR_CMD[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( BORDERCOLOR_CMD_OnChange_19, false ) );
                
            for( uint i = 0; i < 128; i++ )
                RECALLPRESETPREVIEWLAYER_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( RECALLPRESETPREVIEWLAYER_CMD_OnChange_20, false ) );
                
            for( uint i = 0; i < 128; i++ )
                RECALLPRESETPROGRAMLAYER_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( RECALLPRESETPROGRAMLAYER_CMD_OnChange_21, false ) );
                
            for( uint i = 0; i < 1; i++ )
                ENABLECOPYSCREENMODE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLECOPYSCREENMODE_CMD_OnPush_22, false ) );
                
            for( uint i = 0; i < 1; i++ )
                DISABLECOPYSCREENMODE_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLECOPYSCREENMODE_CMD_OnPush_23, false ) );
                
            
            // NVRAM is assigned once the custom attribute list has been populated.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
            
        }
        
        /// <summary>
        /// The host passes the instance name, a reference ID and the ASCII encoding straight to the
        /// base.
        /// </summary>
        public UserModuleClass_LIVEPREMIER_SCREENAUX_V5_0 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, so TestForTrue can take the result.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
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
            public new void Close() { base.Close(); }
            public new int Reset() { return base.Reset() ? 1 : 0; }
            public new int Set() { return base.Set() ? 1 : 0; }
            public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        
        /// <summary>
        /// Same wrapping for CMutex: WaitForMutex returns 1 or 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        
    }
}
