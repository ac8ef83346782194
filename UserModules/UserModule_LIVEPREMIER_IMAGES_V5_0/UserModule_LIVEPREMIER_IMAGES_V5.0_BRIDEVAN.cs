/*
 * Mirrors a window of up to 48 image items of a video device, reached through libAnalogway's
 * AnalogwayInterface, onto S+ feedback outputs. FunctionMain registers one handler per device
 * property path. Each handler turns the item index in a reply into a 1-based slot by subtracting
 * IMAGEOFFSET and then writes that slot's outputs. A refresh, started by the REFRESHINFOS push or
 * by the library through the registered retrieve function, rebuilds the index window, asks for
 * every item's status, pauses, and then asks for capability and label of each slot marked
 * available and valid. Until a refresh has run, the window rejects every reply, so the slot
 * outputs stay untouched.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using libAnalogway;

namespace UserModule_LIVEPREMIER_IMAGES_V5_0
{
    public class UserModuleClass_LIVEPREMIER_IMAGES_V5_0 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of this module in the program.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Parameter signal numbers; LogosSplusInitialize registers the two parameters under these
        /// keys.
        /// </summary>
        private const uint IMAGEOFFSET__Parameter__ = 10;
        private const uint DEVICEIMAGENUMBER__Parameter__ = 11;
        private const uint REFRESHINFOS__DigitalInput__ = 0;
        /// <summary>
        /// Digital output numbering: BUSY takes 0 and each 48-wide feedback array starts 48 after
        /// the previous one. So AVAILABLE_FB covers 1 to 48, VALID_FB covers 49 to 96, and
        /// OUTOFCAPABILITIES_FB covers 241 to 288.
        /// </summary>
        private const uint BUSY__DigitalOutput__ = 0;
        private const uint AVAILABLE_FB__DigitalOutput__ = 1;
        private const uint VALID_FB__DigitalOutput__ = 49;
        private const uint IS_SHARED__DigitalOutput__ = 97;
        private const uint USEDINPROGRAM_FB__DigitalOutput__ = 145;
        private const uint USEDINPREVIEW_FB__DigitalOutput__ = 193;
        private const uint OUTOFCAPABILITIES_FB__DigitalOutput__ = 241;
        /// <summary>
        /// Analog and string outputs share one numbering. The two analog arrays take 0 to 95, the
        /// string arrays follow at 96, 144 and 192, and ERROR_TXT holds the single slot 240.
        /// </summary>
        private const uint IMAGEWIDTH_FB__AnalogSerialOutput__ = 0;
        private const uint IMAGEHEIGHT_FB__AnalogSerialOutput__ = 48;
        private const uint FORMAT_FB__AnalogSerialOutput__ = 96;
        private const uint CAPABILITIES_FB__AnalogSerialOutput__ = 144;
        private const uint LABEL_FB__AnalogSerialOutput__ = 192;
        private const uint ERROR_TXT__AnalogSerialOutput__ = 240;
        private UShortParameter IMAGEOFFSET;
        private UShortParameter DEVICEIMAGENUMBER;
        private Crestron.Logos.SplusObjects.DigitalInput REFRESHINFOS;
        private Crestron.Logos.SplusObjects.DigitalOutput BUSY;
        /// <summary>
        /// Each feedback array is indexed from 1, and slot n is the module index n that
        /// GETMODULEINDEX produces.
        /// </summary>
        private InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> AVAILABLE_FB;
        private InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> VALID_FB;
        private InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> IS_SHARED;
        private InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> USEDINPROGRAM_FB;
        private InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> USEDINPREVIEW_FB;
        private InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> OUTOFCAPABILITIES_FB;
        private InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> IMAGEWIDTH_FB;
        private InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> IMAGEHEIGHT_FB;
        private InOutArray<Crestron.Logos.SplusObjects.StringOutput> FORMAT_FB;
        private InOutArray<Crestron.Logos.SplusObjects.StringOutput> CAPABILITIES_FB;
        private InOutArray<Crestron.Logos.SplusObjects.StringOutput> LABEL_FB;
        private InOutArray<Crestron.Logos.SplusObjects.StringOutput> ERROR_TXT;
        /// <summary>
        /// The callbacks accept only device item indexes from IMAGESTART through MAXIMAGENUMBER.
        /// REFRESHINFOSFN is the only writer of these two fields and INVALIDINDEX is the only
        /// reader.
        /// </summary>
        ushort IMAGESTART = 1;
        ushort MAXIMAGENUMBER = 0;
        SplusNVRAM _SplusNVRAM = null;
        
        
        
        /// <summary>
        /// Formats "AnalogwayImages: MSG1 MSG2" into a 256-character ASCII string and writes it
        /// only to the console trace.
        /// </summary>
        private void LOG (Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString MSG1, Crestron.Logos.SplusObjects.CrestronString MSG2) 
            { 
            CrestronString __SPLS_TMPVAR__SENDSTR__1__ = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            CrestronString LOGSTR;
            LOGSTR  = (CrestronString)__SPLS_TMPVAR__SENDSTR__1__;
            
            
            __context__.SourceCodeLine = 104;
            MakeString ( LOGSTR , "{0}: {1} {2}", "AnalogwayImages" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 105;
            Trace( "{0}\r\n", LOGSTR ) ; 
            
            }
            
        /// <summary>
        /// Same format as LOG with a -WARN tag. It also passes the text to
        /// AnalogwayInterface.displayMessage before tracing it.
        /// </summary>
        private void WARN (Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString MSG1, Crestron.Logos.SplusObjects.CrestronString MSG2) 
            { 
            CrestronString __SPLS_TMPVAR__SENDSTR__2__ = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            CrestronString LOGSTR;
            LOGSTR  = (CrestronString)__SPLS_TMPVAR__SENDSTR__2__;
            
            
            __context__.SourceCodeLine = 110;
            MakeString ( LOGSTR , "{0}-WARN: {1} {2}", "AnalogwayImages" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 111;
            AnalogwayInterface.displayMessage( LOGSTR.ToString() ) ; 
            __context__.SourceCodeLine = 112;
            Trace( "{0}\r\n", LOGSTR ) ; 
            
            }
            
        /// <summary>
        /// Same as WARN but tagged -ERROR, so error text reaches both displayMessage and the trace.
        /// </summary>
        private void ERR (Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString MSG1, Crestron.Logos.SplusObjects.CrestronString MSG2) 
            { 
            CrestronString __SPLS_TMPVAR__SENDSTR__3__ = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            CrestronString LOGSTR;
            LOGSTR  = (CrestronString)__SPLS_TMPVAR__SENDSTR__3__;
            
            
            __context__.SourceCodeLine = 117;
            MakeString ( LOGSTR , "{0}-ERROR: {1} {2}", "AnalogwayImages" , MSG1 , MSG2 ) ; 
            __context__.SourceCodeLine = 118;
            AnalogwayInterface.displayMessage( LOGSTR.ToString() ) ; 
            __context__.SourceCodeLine = 119;
            Trace( "{0}\r\n", LOGSTR ) ; 
            
            }
            
        /// <summary>
        /// Every request this class sends goes through here. The Delay(1) after each send spaces
        /// out bursts such as the two refresh loops, which can send one request per item back to
        /// back.
        /// </summary>
        private void SENDTODEVICE (Crestron.Logos.SplusObjects.SplusExecutionContext __context__, Crestron.Logos.SplusObjects.CrestronString TOSEND) 
            { 
            
            AnalogwayInterface . send ( ( string )( TOSEND )) ; 
            __context__.SourceCodeLine = 126;
            Functions.Delay (  (int) ( 1 ) ) ; 
            
            }
            
        /// <summary>
        /// Returns 1 when a device item index lies outside the current window and 0 otherwise.
        /// GETMODULEINDEX uses it to refuse replies for items this instance does not mirror.
        /// </summary>
        private ushort INVALIDINDEX (Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort REALIMAGEINDEX) 
            { 
            
            __context__.SourceCodeLine = 131;
            // Both bounds are inclusive. With IMAGEOFFSET 10 and DEVICEIMAGENUMBER 5, slots 11 to
            // 15 pass and 10 or 16 are rejected. IMAGESTART and MAXIMAGENUMBER are only set by a
            // refresh, so before the first refresh they are 1 and 0 and every slot is rejected.
            return (ushort)( ((Functions.TestForTrue( Functions.BoolToInt( (REALIMAGEINDEX < IMAGESTART) ) ) || Functions.TestForTrue( Functions.BoolToInt( (REALIMAGEINDEX > MAXIMAGENUMBER) ) ) )) ? 1 : 0) ; 
            
            }
            
        /// <summary>
        /// Maps a device item index to a 1-based slot in the feedback arrays and uses 0 as the
        /// reject value. Because IMAGESTART is IMAGEOFFSET + 1, the smallest accepted index maps to
        /// 1, so 0 never collides with a real slot. With IMAGEOFFSET 20 and DEVICEIMAGENUMBER 8,
        /// index 23 gives slot 3 and index 29 gives 0.
        /// </summary>
        private ushort GETMODULEINDEX (Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort REALIMAGEINDEX) 
            { 
            
            __context__.SourceCodeLine = 135;
            if ( Functions.TestForTrue  ( ( INVALIDINDEX( __context__ , (ushort)( REALIMAGEINDEX ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 137;
                return (ushort)( 0 ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 139;
                // Cannot fall below 1 while IMAGEOFFSET holds the value the window was built from,
                // since accepted indexes start at IMAGEOFFSET + 1.
                return (ushort)( (REALIMAGEINDEX - IMAGEOFFSET .Value)) ; 
                }
            
            }
            
        /// <summary>
        /// Builds "WIDTHxHEIGHT" from the two analog outputs already set for the slot; width 1920
        /// and height 1080 give "1920x1080". It writes only while AVAILABLE_FB is high for the
        /// slot, so an unavailable slot keeps its previous text. Callers must store width and
        /// height before calling it.
        /// </summary>
        private void DISPLAYFORMAT (Crestron.Logos.SplusObjects.SplusExecutionContext __context__, ushort INDEX) 
            { 
            
            __context__.SourceCodeLine = 146;
            if ( Functions.TestForTrue  ( ( AVAILABLE_FB[ INDEX ] .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 147;
                FORMAT_FB [ INDEX]  .UpdateValue ( Functions.ItoA (  (int) ( IMAGEWIDTH_FB[ INDEX ] .UshortValue ) )  + "x" + Functions.ItoA (  (int) ( IMAGEHEIGHT_FB[ INDEX ] .UshortValue ) )  ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Handles the reply to a whole-status request sent by REFRESHINFOSFN's first pass, whose
        /// value is a status object that the json ImageStatusValue type deserializes. It fills
        /// every per-slot flag and both sizes in one pass, writing an output only when the new
        /// value differs. It also chains two further requests, scope and global, whose replies
        /// return through IMAGESHAREDCALLBACK and IMAGESHAREDUSABLECALLBACK.
        /// </summary>
        public void IMAGESTATECALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort REALINDEX = 0;
            ushort MODULEINDEX = 0;
            
            ushort VAL = 0;
            
            CrestronString REQUEST;
            REQUEST  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            libAnalogway.json.images.ImageStatusValue VALUE = new libAnalogway.json.images.ImageStatusValue();
            
            try
            {
                // Opens an S+ execution context for a call made by the library rather than by an
                // S+ signal event. ObjectFinallyHandler in the finally block releases it on every
                // return path.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 157;
                // A value shorter than 20 characters is treated as carrying no status object and
                // ignored before any request goes out.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( RESP.value ) < 20 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 158;
                    return;
                    }
                
                __context__.SourceCodeLine = 159;
                // dataElts[0] holds the item index captured at the template placeholder; Atoi
                // turns that text into the device index.
                REALINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 161;
                // The scope request is built and sent before the window check below, so it goes
                // out for any index the device reports, including indexes this instance then
                // drops.
                MakeString ( REQUEST , "DeviceObject/preconfig/stills/current/$still/@items/{0:d}/status/@props/scope", (ushort)REALINDEX) ; 
                __context__.SourceCodeLine = 162;
                SENDTODEVICE (  __context__ , (CrestronString)( AnalogwayInterface.buildGetFunction( REQUEST .ToString() )) ) ; 
                __context__.SourceCodeLine = 164;
                MODULEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( REALINDEX ) ) ) ; 
                __context__.SourceCodeLine = 165;
                // 0 from GETMODULEINDEX means the index lies outside the window, and nothing is
                // written.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODULEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 166;
                    return;
                    }
                
                __context__.SourceCodeLine = 167;
                VALUE . deserialize ( RESP.value.ToString()) ; 
                __context__.SourceCodeLine = 168;
                // Each flag is compared with the live output before writing, so unchanged values
                // raise no new output event.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( AVAILABLE_FB[ MODULEINDEX] .Value != VALUE . value . props. uIsAvailable ))  ) ) 
                    {
                    __context__.SourceCodeLine = 169;
                    AVAILABLE_FB[ MODULEINDEX ] .Value = (ushort) ( VALUE.value.props.@uIsAvailable ) ; 
                    }
                
                __context__.SourceCodeLine = 171;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALID_FB[ MODULEINDEX] .Value != VALUE . value . props. uIsValid ))  ) ) 
                    {
                    __context__.SourceCodeLine = 172;
                    VALID_FB[ MODULEINDEX ] .Value = (ushort) ( VALUE.value.props.@uIsValid ) ; 
                    }
                
                __context__.SourceCodeLine = 175;
                // Reads the outputs just written rather than the parsed object. If the item is
                // unavailable or invalid, the global request, the remaining flags and the size are
                // all skipped, and those outputs keep their last values.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.Not( AVAILABLE_FB[ MODULEINDEX ] .Value ) ) || Functions.TestForTrue( Functions.Not( VALID_FB[ MODULEINDEX ] .Value ) ) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 176;
                    return;
                    }
                
                __context__.SourceCodeLine = 179;
                // The global request is sent only for slots that passed the availability and
                // validity check above.
                MakeString ( REQUEST , "DeviceObject/preconfig/stills/current/$still/@items/{0:d}/status/@props/global", (ushort)REALINDEX) ; 
                __context__.SourceCodeLine = 180;
                SENDTODEVICE (  __context__ , (CrestronString)( AnalogwayInterface.buildGetFunction( REQUEST .ToString() )) ) ; 
                __context__.SourceCodeLine = 182;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( OUTOFCAPABILITIES_FB[ MODULEINDEX] .Value != VALUE . value . props. uOutOfCapability ))  ) ) 
                    {
                    __context__.SourceCodeLine = 183;
                    OUTOFCAPABILITIES_FB[ MODULEINDEX ] .Value = (ushort) ( VALUE.value.props.@uOutOfCapability ) ; 
                    }
                
                __context__.SourceCodeLine = 185;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( USEDINPROGRAM_FB[ MODULEINDEX] .Value != VALUE . value . props. uIsOnProgram ))  ) ) 
                    {
                    __context__.SourceCodeLine = 186;
                    USEDINPROGRAM_FB[ MODULEINDEX ] .Value = (ushort) ( VALUE.value.props.@uIsOnProgram ) ; 
                    }
                
                __context__.SourceCodeLine = 188;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( USEDINPREVIEW_FB[ MODULEINDEX] .Value != VALUE . value . props. uIsOnPreview ))  ) ) 
                    {
                    __context__.SourceCodeLine = 189;
                    USEDINPREVIEW_FB[ MODULEINDEX ] .Value = (ushort) ( VALUE.value.props.@uIsOnPreview ) ; 
                    }
                
                __context__.SourceCodeLine = 191;
                // LowWord keeps the low 16 bits so the width fits an analog output. For example,
                // 3840 stays 3840, while 70000 would become 4464.
                VAL = (ushort) ( Functions.LowWord( VALUE.value.props.imageWidth ) ) ; 
                __context__.SourceCodeLine = 192;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEWIDTH_FB [ MODULEINDEX] .Value != VAL ))  ) ) 
                    {
                    __context__.SourceCodeLine = 193;
                    IMAGEWIDTH_FB[ MODULEINDEX ] .Value = (ushort) ( VAL ) ; 
                    }
                
                __context__.SourceCodeLine = 194;
                VAL = (ushort) ( Functions.LowWord( VALUE.value.props.imageHeight ) ) ; 
                __context__.SourceCodeLine = 195;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEHEIGHT_FB [ MODULEINDEX] .Value != VAL ))  ) ) 
                    {
                    __context__.SourceCodeLine = 196;
                    IMAGEHEIGHT_FB[ MODULEINDEX ] .Value = (ushort) ( VAL ) ; 
                    }
                
                __context__.SourceCodeLine = 198;
                // Runs after both sizes are stored, so the format text matches the width and
                // height just written.
                DISPLAYFORMAT (  __context__ , (ushort)( MODULEINDEX ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Handles a lone isAvailable reply: it maps the index and sets AVAILABLE_FB from
        /// isValueTrue on the raw value, without comparing first. DISPLAYFORMAT is not called here,
        /// so the format text catches up only on the next size reply or status pass.
        /// </summary>
        public void IMAGEAVAILABLECALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort IMAGEINDEX = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 205;
                IMAGEINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 206;
                IMAGEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( IMAGEINDEX ) ) ) ; 
                __context__.SourceCodeLine = 207;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 208;
                    return;
                    }
                
                __context__.SourceCodeLine = 209;
                AVAILABLE_FB[ IMAGEINDEX ] .Value = (ushort) ( AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Same pattern for isValid. VALID_FB is also written by IMAGESTATECALLBACK and
        /// IMAGESHAREDUSABLECALLBACK, so whichever of the three replies lands last decides the
        /// output.
        /// </summary>
        public void IMAGEVALIDCALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort IMAGEINDEX = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 214;
                IMAGEINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 215;
                IMAGEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( IMAGEINDEX ) ) ) ; 
                __context__.SourceCodeLine = 216;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 217;
                    return;
                    }
                
                __context__.SourceCodeLine = 218;
                VALID_FB[ IMAGEINDEX ] .Value = (ushort) ( AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Handles a lone imageWidth reply: it stores Atoi of the value (text "1280" gives 1280),
        /// redraws the format text, and then asks for the item's capability, which returns through
        /// IMAGECAPABILITIESCALLBACK.
        /// </summary>
        public void IMAGEWIDTHCALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort IMAGEINDEX = 0;
            ushort MODULEINDEX = 0;
            
            CrestronString REQUEST;
            REQUEST  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 225;
                IMAGEINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 226;
                MODULEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( IMAGEINDEX ) ) ) ; 
                __context__.SourceCodeLine = 227;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODULEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 228;
                    return;
                    }
                
                __context__.SourceCodeLine = 230;
                // Written without a compare, unlike the status path. The value is cast straight to
                // ushort with no LowWord step.
                IMAGEWIDTH_FB[ MODULEINDEX ] .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
                __context__.SourceCodeLine = 230;
                DISPLAYFORMAT (  __context__ , (ushort)( MODULEINDEX ) ) ; 
                __context__.SourceCodeLine = 232;
                // The capability request uses the device index IMAGEINDEX, not the slot number,
                // because the device addresses items by its own numbering.
                MakeString ( REQUEST , "DeviceObject/preconfig/stills/current/$still/@items/{0:d}/status/@props/capability", (ushort)IMAGEINDEX) ; 
                __context__.SourceCodeLine = 233;
                SENDTODEVICE (  __context__ , (CrestronString)( AnalogwayInterface.buildGetFunction( REQUEST .ToString() )) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Mirror of IMAGEWIDTHCALLBACK for imageHeight. A size change in either dimension triggers
        /// a capability request, so a width reply followed by a height reply sends two.
        /// </summary>
        public void IMAGEHEIGHTCALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort IMAGEINDEX = 0;
            ushort MODULEINDEX = 0;
            
            CrestronString REQUEST;
            REQUEST  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 240;
                IMAGEINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 241;
                MODULEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( IMAGEINDEX ) ) ) ; 
                __context__.SourceCodeLine = 242;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODULEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 243;
                    return;
                    }
                
                __context__.SourceCodeLine = 245;
                IMAGEHEIGHT_FB[ MODULEINDEX ] .Value = (ushort) ( Functions.Atoi( RESP.value ) ) ; 
                __context__.SourceCodeLine = 245;
                DISPLAYFORMAT (  __context__ , (ushort)( MODULEINDEX ) ) ; 
                __context__.SourceCodeLine = 247;
                MakeString ( REQUEST , "DeviceObject/preconfig/stills/current/$still/@items/{0:d}/status/@props/capability", (ushort)IMAGEINDEX) ; 
                __context__.SourceCodeLine = 248;
                SENDTODEVICE (  __context__ , (CrestronString)( AnalogwayInterface.buildGetFunction( REQUEST .ToString() )) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Sets USEDINPROGRAM_FB from the isOnProgram reply through isValueTrue, after the same
        /// index mapping and rejection as the other single-property handlers.
        /// </summary>
        public void IMAGEONPROGCALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort IMAGEINDEX = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 253;
                IMAGEINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 254;
                IMAGEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( IMAGEINDEX ) ) ) ; 
                __context__.SourceCodeLine = 255;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 256;
                    return;
                    }
                
                __context__.SourceCodeLine = 257;
                USEDINPROGRAM_FB[ IMAGEINDEX ] .Value = (ushort) ( AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Sets USEDINPREVIEW_FB from the isOnPreview reply, using the same mapping and rejection.
        /// </summary>
        public void IMAGEONPREVCALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort IMAGEINDEX = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 262;
                IMAGEINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 263;
                IMAGEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( IMAGEINDEX ) ) ) ; 
                __context__.SourceCodeLine = 264;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 265;
                    return;
                    }
                
                __context__.SourceCodeLine = 266;
                USEDINPREVIEW_FB[ IMAGEINDEX ] .Value = (ushort) ( AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Sets OUTOFCAPABILITIES_FB from the outOfCapability reply. The status path writes the
        /// same output from the props field of the status object.
        /// </summary>
        public void IMAGEOUTOFCAPABILITIESCALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort IMAGEINDEX = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 271;
                IMAGEINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 272;
                IMAGEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( IMAGEINDEX ) ) ) ; 
                __context__.SourceCodeLine = 273;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 274;
                    return;
                    }
                
                __context__.SourceCodeLine = 275;
                OUTOFCAPABILITIES_FB[ IMAGEINDEX ] .Value = (ushort) ( AnalogwayInterface.isValueTrue( RESP.value.ToString() ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Writes the text that AnalogwayInterface.extractValueString pulls from the capability
        /// reply to the slot's string output. UpdateValue is used because these outputs carry
        /// strings.
        /// </summary>
        public void IMAGECAPABILITIESCALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort IMAGEINDEX = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 280;
                IMAGEINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 281;
                IMAGEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( IMAGEINDEX ) ) ) ; 
                __context__.SourceCodeLine = 282;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 283;
                    return;
                    }
                
                __context__.SourceCodeLine = 284;
                CAPABILITIES_FB [ IMAGEINDEX]  .UpdateValue ( AnalogwayInterface.extractValueString( RESP.value.ToString() )  ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Handles the label reply requested by REFRESHINFOSFN's second pass and writes the
        /// extracted text to LABEL_FB.
        /// </summary>
        public void IMAGELABELCALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort IMAGEINDEX = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 289;
                IMAGEINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 290;
                IMAGEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( IMAGEINDEX ) ) ) ; 
                __context__.SourceCodeLine = 291;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 292;
                    return;
                    }
                
                __context__.SourceCodeLine = 293;
                LABEL_FB [ IMAGEINDEX]  .UpdateValue ( AnalogwayInterface.extractValueString( RESP.value.ToString() )  ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Turns the scope reply into IS_SHARED. Functions.Find returns the 1-based position of
        /// "GLOBAL" in the value, or 0 when absent. Any non-zero position drives the digital output
        /// high, so a value holding GLOBAL at position 9 sets the flag.
        /// </summary>
        public void IMAGESHAREDCALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort IMAGEINDEX = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 298;
                IMAGEINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 299;
                IMAGEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( IMAGEINDEX ) ) ) ; 
                __context__.SourceCodeLine = 300;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 301;
                    return;
                    }
                
                __context__.SourceCodeLine = 302;
                IS_SHARED[ IMAGEINDEX ] .Value = (ushort) ( Functions.Find( "GLOBAL" , RESP .value ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Handles the global reply that IMAGESTATECALLBACK requests for available, valid slots. It
        /// writes VALID_FB from a search for "USED", so a global value without that text clears
        /// VALID_FB even though the status object just marked the item valid. REFRESHINFOSFN's
        /// second pass reads VALID_FB after its pause, so this reply can decide whether the slot
        /// gets label and capability requests.
        /// </summary>
        public void IMAGESHAREDUSABLECALLBACK( libAnalogway.ResponseStruct RESP ) 
            { 
            ushort IMAGEINDEX = 0;
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 308;
                IMAGEINDEX = (ushort) ( Functions.Atoi( RESP.dataElts[ 0 ] ) ) ; 
                __context__.SourceCodeLine = 309;
                IMAGEINDEX = (ushort) ( GETMODULEINDEX( __context__ , (ushort)( IMAGEINDEX ) ) ) ; 
                __context__.SourceCodeLine = 310;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IMAGEINDEX == 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 311;
                    return;
                    }
                
                __context__.SourceCodeLine = 312;
                VALID_FB[ IMAGEINDEX ] .Value = (ushort) ( Functions.Find( "USED" , RESP .value ) ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Rebuilds the accepted window from the two parameters, then makes two passes over the
        /// device indexes. The first pass asks for each item's whole status, and the replies set
        /// AVAILABLE_FB and VALID_FB through IMAGESTATECALLBACK. The pause gives those replies time
        /// to arrive, because the second pass reads those outputs to choose which items get
        /// capability and label requests. A status reply that lands after the pause leaves its item
        /// out of the second pass for this refresh.
        /// </summary>
        private void REFRESHINFOSFN (  SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            CrestronString REQUEST;
            REQUEST  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 321;
            // With IMAGEOFFSET 0 and DEVICEIMAGENUMBER 48, the window becomes 1 to 48 and matches
            // the slot arrays one to one.
            IMAGESTART = (ushort) ( (IMAGEOFFSET .Value + 1) ) ; 
            __context__.SourceCodeLine = 322;
            // When DEVICEIMAGENUMBER is 0, MAXIMAGENUMBER equals IMAGEOFFSET, one below
            // IMAGESTART. Both loops then run zero times, and every later reply is rejected.
            MAXIMAGENUMBER = (ushort) ( (IMAGEOFFSET .Value + DEVICEIMAGENUMBER .Value) ) ; 
            __context__.SourceCodeLine = 323;
            ushort __FN_FORSTART_VAL__1 = (ushort) IMAGESTART;
            ushort __FN_FOREND_VAL__1 = (ushort)MAXIMAGENUMBER; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 326;
                MakeString ( REQUEST , "DeviceObject/$still/@items/{0:d}/status", (ushort)I) ; 
                __context__.SourceCodeLine = 327;
                SENDTODEVICE (  __context__ , (CrestronString)( AnalogwayInterface.buildGetFunction( REQUEST .ToString() )) ) ; 
                __context__.SourceCodeLine = 323;
                } 
            
            __context__.SourceCodeLine = 329;
            // The pause between the passes, giving the status replies from the first pass time to
            // update the outputs read below.
            Functions.Delay (  (int) ( 150 ) ) ; 
            __context__.SourceCodeLine = 330;
            ushort __FN_FORSTART_VAL__2 = (ushort) IMAGESTART;
            ushort __FN_FOREND_VAL__2 = (ushort)MAXIMAGENUMBER; 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (I  >= __FN_FORSTART_VAL__2) && (I  <= __FN_FOREND_VAL__2) ) : ( (I  <= __FN_FORSTART_VAL__2) && (I  >= __FN_FOREND_VAL__2) ) ; I  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 332;
                // I - IMAGEOFFSET converts the device index back to the 1-based slot, the same
                // mapping GETMODULEINDEX applies to replies.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( AVAILABLE_FB[ (I - IMAGEOFFSET .Value) ] .Value ) && Functions.TestForTrue( VALID_FB[ (I - IMAGEOFFSET .Value) ] .Value ) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 335;
                    // The capability path sits under preconfig/stills/current, while the label
                    // path sits under the item's control branch. Each matches a template that
                    // FunctionMain registers.
                    MakeString ( REQUEST , "DeviceObject/preconfig/stills/current/$still/@items/{0:d}/status/@props/capability", (ushort)I) ; 
                    __context__.SourceCodeLine = 336;
                    SENDTODEVICE (  __context__ , (CrestronString)( AnalogwayInterface.buildGetFunction( REQUEST .ToString() )) ) ; 
                    __context__.SourceCodeLine = 338;
                    MakeString ( REQUEST , "DeviceObject/$still/@items/{0:d}/control/@props/label", (ushort)I) ; 
                    __context__.SourceCodeLine = 339;
                    SENDTODEVICE (  __context__ , (CrestronString)( AnalogwayInterface.buildGetFunction( REQUEST .ToString() )) ) ; 
                    }
                
                __context__.SourceCodeLine = 330;
                } 
            
            
            }
            
        /// <summary>
        /// Registered as MAIN.retrieveInfoFn, so libAnalogway can start the same refresh as the
        /// REFRESHINFOS push. Like the property handlers, it opens an S+ context for an outside
        /// caller and releases it in finally, with no catch, so an exception leaves this method.
        /// </summary>
        public void REFRESHINFOSCALLBACK( ) 
            { 
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 343;
                REFRESHINFOSFN (  __context__  ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Runs the refresh on a push of REFRESHINFOS. Unlike the library callbacks, it catches
        /// exceptions through ObjectCatchHandler and hands the event argument to
        /// ObjectFinallyHandler.
        /// </summary>
        object REFRESHINFOS_OnPush_0 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                    {
                    __context__.SourceCodeLine = 349;
                    REFRESHINFOSFN (  __context__  ) ; 
                    } 
                
            
        }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Registers this instance with libAnalogway once at start-up. It waits for initialization to
    /// finish and then fills one CallbackRegister, setting parserFn right after each
    /// addParserTemplate so that every path is paired with the handler beneath it. The finished
    /// register is handed to AnalogwayInterface.addFunctionRegister last, after every template and
    /// the retrieve function are in place.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            libAnalogway.parser.CallbackRegister MAIN = new libAnalogway.parser.CallbackRegister();
            
            
            __context__.SourceCodeLine = 360;
            // The register name is the same tag that LOG, WARN and ERR put in front of their
            // messages.
            MAIN.name = Functions.ToString ( "AnalogwayImages" ) ; 
            __context__.SourceCodeLine = 361;
            // Initialization must finish before registration, because the parameters and outputs
            // the handlers use are created in LogosSplusInitialize.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 364;
            // Templates are passed with literal double quotes around the path. The _?_VAL_!_
            // segment stands where the item index appears, and every handler reads that index from
            // dataElts[0].
            MAIN.addParserTemplate ( Functions.ToString ("\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isAvailable\"")) ; 
            __context__.SourceCodeLine = 365;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGEAVAILABLECALLBACK ) ; 
            __context__.SourceCodeLine = 367;
            MAIN.addParserTemplate ( Functions.ToString ("\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isValid\"")) ; 
            __context__.SourceCodeLine = 368;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGEVALIDCALLBACK ) ; 
            __context__.SourceCodeLine = 370;
            MAIN.addParserTemplate ( Functions.ToString ("\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/imageWidth\"")) ; 
            __context__.SourceCodeLine = 371;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGEWIDTHCALLBACK ) ; 
            __context__.SourceCodeLine = 373;
            MAIN.addParserTemplate ( Functions.ToString ("\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/imageHeight\"")) ; 
            __context__.SourceCodeLine = 374;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGEHEIGHTCALLBACK ) ; 
            __context__.SourceCodeLine = 376;
            MAIN.addParserTemplate ( Functions.ToString ("\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isOnProgram\"")) ; 
            __context__.SourceCodeLine = 377;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGEONPROGCALLBACK ) ; 
            __context__.SourceCodeLine = 379;
            MAIN.addParserTemplate ( Functions.ToString ("\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/isOnPreview\"")) ; 
            __context__.SourceCodeLine = 380;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGEONPREVCALLBACK ) ; 
            __context__.SourceCodeLine = 382;
            MAIN.addParserTemplate ( Functions.ToString ("\"DeviceObject/$still/@items/_?_VAL_!_/status/@props/outOfCapability\"")) ; 
            __context__.SourceCodeLine = 383;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGEOUTOFCAPABILITIESCALLBACK ) ; 
            __context__.SourceCodeLine = 385;
            // Capability, scope and global replies live under preconfig/stills/current, matching
            // the request strings built in the callbacks and in REFRESHINFOSFN.
            MAIN.addParserTemplate ( Functions.ToString ("\"DeviceObject/preconfig/stills/current/$still/@items/_?_VAL_!_/status/@props/capability\"")) ; 
            __context__.SourceCodeLine = 386;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGECAPABILITIESCALLBACK ) ; 
            __context__.SourceCodeLine = 388;
            MAIN.addParserTemplate ( Functions.ToString ("\"DeviceObject/$still/@items/_?_VAL_!_/control/@props/label\"")) ; 
            __context__.SourceCodeLine = 389;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGELABELCALLBACK ) ; 
            __context__.SourceCodeLine = 391;
            MAIN.addParserTemplate ( Functions.ToString ("\"DeviceObject/preconfig/stills/current/$still/@items/_?_VAL_!_/status/@props/scope\"")) ; 
            __context__.SourceCodeLine = 392;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGESHAREDCALLBACK ) ; 
            __context__.SourceCodeLine = 394;
            MAIN.addParserTemplate ( Functions.ToString ("\"DeviceObject/preconfig/stills/current/$still/@items/_?_VAL_!_/status/@props/global\"")) ; 
            __context__.SourceCodeLine = 395;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGESHAREDUSABLECALLBACK ) ; 
            __context__.SourceCodeLine = 400;
            // The bare status path goes through addParserTemplateNoRegister rather than
            // addParserTemplate. It matches the whole-status replies requested by REFRESHINFOSFN's
            // first pass and feeds IMAGESTATECALLBACK.
            MAIN.addParserTemplateNoRegister ( "\"DeviceObject/$still/@items/_?_VAL_!_/status\"") ; 
            __context__.SourceCodeLine = 401;
            MAIN.parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( IMAGESTATECALLBACK ) ; 
            __context__.SourceCodeLine = 404;
            // Gives the library a way to start a refresh without the REFRESHINFOS input.
            MAIN.retrieveInfoFn = new libAnalogway.parser.CallbackRegister.RetrieveInfosFunction( REFRESHINFOSCALLBACK ) ; 
            __context__.SourceCodeLine = 405;
            AnalogwayInterface.addFunctionRegister( MAIN ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    /// <summary>
    /// Creates every signal and parameter and files each under its number in the base class lists.
    /// InOutArray slots are 1-based, so element i+1 receives signal base+i: AVAILABLE_FB[1] is
    /// digital output 1 and AVAILABLE_FB[48] is digital output 48.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( 0, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        // Each feedback array is 48 wide, so only module indexes 1 to 48 have an output to write.
        AVAILABLE_FB = new InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            AVAILABLE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( AVAILABLE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( AVAILABLE_FB__DigitalOutput__ + i, AVAILABLE_FB[i+1] );
        }
        
        VALID_FB = new InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            VALID_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( VALID_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( VALID_FB__DigitalOutput__ + i, VALID_FB[i+1] );
        }
        
        IS_SHARED = new InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            IS_SHARED[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( IS_SHARED__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( IS_SHARED__DigitalOutput__ + i, IS_SHARED[i+1] );
        }
        
        USEDINPROGRAM_FB = new InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            USEDINPROGRAM_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( USEDINPROGRAM_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( USEDINPROGRAM_FB__DigitalOutput__ + i, USEDINPROGRAM_FB[i+1] );
        }
        
        USEDINPREVIEW_FB = new InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            USEDINPREVIEW_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( USEDINPREVIEW_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( USEDINPREVIEW_FB__DigitalOutput__ + i, USEDINPREVIEW_FB[i+1] );
        }
        
        OUTOFCAPABILITIES_FB = new InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            OUTOFCAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( OUTOFCAPABILITIES_FB__DigitalOutput__ + i, OUTOFCAPABILITIES_FB[i+1] );
        }
        
        // The analog arrays start their own numbering at 0, separate from the digital outputs.
        IMAGEWIDTH_FB = new InOutArray<Crestron.Logos.SplusObjects.AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            IMAGEWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IMAGEWIDTH_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( IMAGEWIDTH_FB__AnalogSerialOutput__ + i, IMAGEWIDTH_FB[i+1] );
        }
        
        IMAGEHEIGHT_FB = new InOutArray<Crestron.Logos.SplusObjects.AnalogOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            IMAGEHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IMAGEHEIGHT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( IMAGEHEIGHT_FB__AnalogSerialOutput__ + i, IMAGEHEIGHT_FB[i+1] );
        }
        
        // The string arrays continue the analog numbering, starting at 96 right after the two
        // analog arrays.
        FORMAT_FB = new InOutArray<Crestron.Logos.SplusObjects.StringOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            FORMAT_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( FORMAT_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( FORMAT_FB__AnalogSerialOutput__ + i, FORMAT_FB[i+1] );
        }
        
        CAPABILITIES_FB = new InOutArray<Crestron.Logos.SplusObjects.StringOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            CAPABILITIES_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( CAPABILITIES_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( CAPABILITIES_FB__AnalogSerialOutput__ + i, CAPABILITIES_FB[i+1] );
        }
        
        LABEL_FB = new InOutArray<Crestron.Logos.SplusObjects.StringOutput>( 48, this );
        for( uint i = 0; i < 48; i++ )
        {
            LABEL_FB[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
        }
        
        // ERROR_TXT is a one-element array registered at string output 240.
        ERROR_TXT = new InOutArray<Crestron.Logos.SplusObjects.StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
        // The parameter values are read by REFRESHINFOSFN, GETMODULEINDEX and the second refresh
        // pass.
        IMAGEOFFSET = new UShortParameter( IMAGEOFFSET__Parameter__, this );
        m_ParameterList.Add( IMAGEOFFSET__Parameter__, IMAGEOFFSET );
        
        DEVICEIMAGENUMBER = new UShortParameter( DEVICEIMAGENUMBER__Parameter__, this );
        m_ParameterList.Add( DEVICEIMAGENUMBER__Parameter__, DEVICEIMAGENUMBER );
        
        
        // Connects the REFRESHINFOS push to the handler that runs the refresh.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        
        // The NVRAM structure declares no fields, so nothing is kept across restarts.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference id and string encoding straight to the SplusObject base.
    /// </summary>
    public UserModuleClass_LIVEPREMIER_IMAGES_V5_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, in the integer style S+ code uses for booleans.
    /// </summary>
    public int IsNull(object obj)
    {
        if (obj != null) return 0;
        return 1;
    }
    
    /// <summary>
    /// Empty NVRAM structure tied to this module through the base class constructor.
    /// </summary>
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    
    /// <summary>
    /// Wraps CEvent so each bool result comes back as 1 or 0 for S+ style callers.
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
    /// Wraps CMutex the same way, turning the WaitForMutex result into 1 or 0.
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
