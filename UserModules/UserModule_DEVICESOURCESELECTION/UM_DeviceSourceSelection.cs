/*
 * Turns source-button pushes into one encoded source number and copies it to screen layer, aux
 * layer or widget outputs, then turns the numbers the switcher reports back into display names. A
 * source push stores its number in LASTSOURCE. Device-backed and shared sources also drive the
 * four device-enabled outputs through SELDEVICE. A later push on a layer slot writes the stored
 * number to the analog output with the same index. Each change on a real-feedback input goes
 * through GETSRCNAME, which picks a range, applies the device offsets and fills the name output
 * with the same index. Encoding and decoding both read the DEV*_NB_INPUT and DEV*_NB_IMAGE
 * parameters, so names only line up while those counts match the wiring.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_DEVICESOURCESELECTION
{
    /// <summary>
    /// One instance per placed module. LASTSOURCE is an instance field, so two instances of this
    /// class keep separate pending sources and never see each other's pushes.
    /// </summary>
    public class UserModuleClass_DEVICESOURCESELECTION : SplusObject
    {
        #region Constants 
        /// <summary>
        /// Static, so a single lock object is shared by every instance of the class rather than one
        /// per module.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
		/// <summary>
		/// Digital input joins. A block's constant is its first join, and the next constant must
		/// leave room for the size set in LogosSplusInitialize. The six single inputs fill 0 to 5.
		/// DEV1_INPUT_CMD starts at 6 with 64 slots and takes 6 to 69, so DEV2_INPUT_CMD starts at
		/// 70. Changing one block size without moving every later constant would make two inputs
		/// claim the same join.
		/// </summary>
		const uint ENABLE_DEV1_CMD__DigitalInput__ = 0;
		const uint ENABLE_DEV2_CMD__DigitalInput__ = 1;
		const uint ENABLE_DEV3_CMD__DigitalInput__ = 2;
		const uint ENABLE_DEV4_CMD__DigitalInput__ = 3;
		const uint NOSOURCE_CMD__DigitalInput__ = 4;
		const uint COLOR_CMD__DigitalInput__ = 5;
		const uint DEV1_INPUT_CMD__DigitalInput__ = 6;
		const uint DEV2_INPUT_CMD__DigitalInput__ = 70;
		const uint DEV3_INPUT_CMD__DigitalInput__ = 134;
		const uint DEV4_INPUT_CMD__DigitalInput__ = 198;
		/// <summary>
		/// The 16 shared input joins run from 262 to 277. The first 48-slot image block starts at
		/// 278, and the four image blocks sit 48 apart, so the last one ends at 469.
		/// </summary>
		const uint SHARED_INPUT_CMD__DigitalInput__ = 262;
		const uint DEV1_IMAGES_CMD__DigitalInput__ = 278;
		const uint DEV2_IMAGES_CMD__DigitalInput__ = 326;
		const uint DEV3_IMAGES_CMD__DigitalInput__ = 374;
		const uint DEV4_IMAGES_CMD__DigitalInput__ = 422;
		/// <summary>
		/// Ten shared image joins take 470 to 479. Then come 24 program joins from 480 to 503 and
		/// 24 preview joins from 504 to 527.
		/// </summary>
		const uint SHARED_IMAGES_CMD__DigitalInput__ = 470;
		const uint SCREEN_PRG_CMD__DigitalInput__ = 480;
		const uint SCREEN_PRV_CMD__DigitalInput__ = 504;
		/// <summary>
		/// Layer push blocks: screen 1 takes 528 to 537, screen 2 takes 538 to 547, aux takes 548
		/// and 549, and widgets take 550 to 613. The single aux source is 614 and the four timers
		/// are 615 to 618.
		/// </summary>
		const uint SCREEN1_LAYERSRC_CMD__DigitalInput__ = 528;
		const uint SCREEN2_LAYERSRC_CMD__DigitalInput__ = 538;
		const uint AUX1_LAYERSRC_CMD__DigitalInput__ = 548;
		const uint MVW_WIDGETSRC_CMD__DigitalInput__ = 550;
		const uint AUX_CMD__DigitalInput__ = 614;
		const uint TIMER_CMD__DigitalInput__ = 615;
		/// <summary>
		/// Analog and string inputs share one numbering. The analogs take 0 to 101: screen 1
		/// feedback 0 to 9, screen 2 feedback 10 to 19, aux 20 and 21, widgets 22 to 85 and shared
		/// values 86 to 101. The string inputs start right after, at 102.
		/// </summary>
		const uint SCREEN1_LAYERSRC_REALFB__AnalogSerialInput__ = 0;
		const uint SCREEN2_LAYERSRC_REALFB__AnalogSerialInput__ = 10;
		const uint AUX1_LAYERSRC_REALFB__AnalogSerialInput__ = 20;
		const uint MVW_WIDGET_REALFB__AnalogSerialInput__ = 22;
		const uint SHARED_INPUT_VAL__AnalogSerialInput__ = 86;
		/// <summary>
		/// Each name block starts where the previous one ends. There are 64 device input names per
		/// device from 102, so device 2 starts at 166, device 3 at 230 and device 4 at 294.
		/// </summary>
		const uint DEV1_INPUTNAME__AnalogSerialInput__ = 102;
		const uint DEV2_INPUTNAME__AnalogSerialInput__ = 166;
		const uint DEV3_INPUTNAME__AnalogSerialInput__ = 230;
		const uint DEV4_INPUTNAME__AnalogSerialInput__ = 294;
		/// <summary>
		/// The 16 shared names end at 373. Then come four blocks of 48 image names starting at 374,
		/// 422, 470 and 518.
		/// </summary>
		const uint SHARED_INPUTNAME__AnalogSerialInput__ = 358;
		const uint DEV1_IMAGENAME__AnalogSerialInput__ = 374;
		const uint DEV2_IMAGENAME__AnalogSerialInput__ = 422;
		const uint DEV3_IMAGENAME__AnalogSerialInput__ = 470;
		const uint DEV4_IMAGENAME__AnalogSerialInput__ = 518;
		/// <summary>
		/// The 24 screen names run from 566 to 589, the single aux name sits at 590 and the four
		/// timer names take 591 to 594.
		/// </summary>
		const uint SCREENNAME__AnalogSerialInput__ = 566;
		const uint AUXNAME__AnalogSerialInput__ = 590;
		const uint TIMERNAME__AnalogSerialInput__ = 591;
		/// <summary>
		/// The four device-enabled outputs use digital output joins 0 to 3. SELDEVICE is the only
		/// place that writes them.
		/// </summary>
		const uint DEV1_ENABLED_FB__DigitalOutput__ = 0;
		const uint DEV2_ENABLED_FB__DigitalOutput__ = 1;
		const uint DEV3_ENABLED_FB__DigitalOutput__ = 2;
		const uint DEV4_ENABLED_FB__DigitalOutput__ = 3;
		/// <summary>
		/// Analog outputs take 0 to 85 in the same layout as the feedback inputs (10, 10, 2 and 64
		/// slots), so output slot n and feedback slot n belong to the same layer. String outputs
		/// start at 86 with the same 10, 10, 2 and 64 sizes, ending at 171.
		/// </summary>
		const uint SCREEN1_LAYERSRC_FB__AnalogSerialOutput__ = 0;
		const uint SCREEN2_LAYERSRC_FB__AnalogSerialOutput__ = 10;
		const uint AUX1_LAYERSRC_FB__AnalogSerialOutput__ = 20;
		const uint MVW_WIDGETSRC_FB__AnalogSerialOutput__ = 22;
		const uint LAYER_SCREEN1_NAME__AnalogSerialOutput__ = 86;
		const uint LAYER_SCREEN2_NAME__AnalogSerialOutput__ = 96;
		const uint LAYER_AUX1_NAME__AnalogSerialOutput__ = 106;
		const uint MVW_WIDGET_NAME__AnalogSerialOutput__ = 108;
		/// <summary>
		/// Parameters 10 to 17 hold four input counts, then four image counts. Both the push
		/// handlers and GETSRCNAME read them by value whenever a device offset is needed.
		/// </summary>
		const uint DEV1_NB_INPUT__Parameter__ = 10;
		const uint DEV2_NB_INPUT__Parameter__ = 11;
		const uint DEV3_NB_INPUT__Parameter__ = 12;
		const uint DEV4_NB_INPUT__Parameter__ = 13;
		const uint DEV1_NB_IMAGE__Parameter__ = 14;
		const uint DEV2_NB_IMAGE__Parameter__ = 15;
		const uint DEV3_NB_IMAGE__Parameter__ = 16;
		const uint DEV4_NB_IMAGE__Parameter__ = 17;
        #endregion

        #region Variables
        /// <summary>
        /// Last source picked, as one number that every layer, aux or widget push copies out. 0
        /// means no source, 1 and up are device inputs numbered across devices, 301 and up images,
        /// 501 and up screen previews, 601 and up screen programs, 700 color, 901 aux, 1001 and up
        /// timers.
        /// </summary>
        ushort LASTSOURCE = 0;
        /// <summary>
        /// Created in LogosSplusInitialize and then handed to the base NVRAM property. The
        /// structure it points to declares no fields.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        #endregion

        #region Variable Definitions
        /// <summary>
        /// The four enable pushes only move the device-enabled outputs and never touch LASTSOURCE.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput ENABLE_DEV1_CMD;
        Crestron.Logos.SplusObjects.DigitalInput ENABLE_DEV2_CMD;
        Crestron.Logos.SplusObjects.DigitalInput ENABLE_DEV3_CMD;
        Crestron.Logos.SplusObjects.DigitalInput ENABLE_DEV4_CMD;
        /// <summary>
        /// These two single inputs set LASTSOURCE to a fixed value and leave the device-enabled
        /// outputs alone.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput NOSOURCE_CMD;
        Crestron.Logos.SplusObjects.DigitalInput COLOR_CMD;
        /// <summary>
        /// The per-device input push arrays have 64 slots each. The 1-based slot number is the
        /// device-local input number before the device offset is added.
        /// </summary>
        InOutArray<DigitalInput> DEV1_INPUT_CMD;
        InOutArray<DigitalInput> DEV2_INPUT_CMD;
        InOutArray<DigitalInput> DEV3_INPUT_CMD;
        InOutArray<DigitalInput> DEV4_INPUT_CMD;
        /// <summary>
        /// Slot n here pairs with SHARED_INPUT_VAL[n] and SHARED_INPUTNAME[n]. All three arrays
        /// have 16 slots, so a push, its configured number and its name always line up by index.
        /// </summary>
        InOutArray<DigitalInput> SHARED_INPUT_CMD;
        InOutArray<DigitalInput> DEV1_IMAGES_CMD;
        InOutArray<DigitalInput> DEV2_IMAGES_CMD;
        InOutArray<DigitalInput> DEV3_IMAGES_CMD;
        InOutArray<DigitalInput> DEV4_IMAGES_CMD;
        InOutArray<DigitalInput> SHARED_IMAGES_CMD;
        InOutArray<DigitalInput> SCREEN_PRG_CMD;
        InOutArray<DigitalInput> SCREEN_PRV_CMD;
        InOutArray<DigitalInput> SCREEN1_LAYERSRC_CMD;
        InOutArray<DigitalInput> SCREEN2_LAYERSRC_CMD;
        InOutArray<DigitalInput> AUX1_LAYERSRC_CMD;
        InOutArray<DigitalInput> MVW_WIDGETSRC_CMD;
        InOutArray<DigitalInput> AUX_CMD;
        InOutArray<DigitalInput> TIMER_CMD;
        /// <summary>
        /// The real-feedback arrays match the FB output arrays in size. A change on index i of one
        /// of them rewrites only name output i of the matching name array.
        /// </summary>
        InOutArray<AnalogInput> SCREEN1_LAYERSRC_REALFB;
        InOutArray<AnalogInput> SCREEN2_LAYERSRC_REALFB;
        InOutArray<AnalogInput> AUX1_LAYERSRC_REALFB;
        InOutArray<AnalogInput> MVW_WIDGET_REALFB;
        /// <summary>
        /// Holds the source number configured for each shared slot. A slot left at 0 can never
        /// match in GETSRCNAME, because the shared scan only runs when the reported value is
        /// nonzero.
        /// </summary>
        InOutArray<AnalogInput> SHARED_INPUT_VAL;
        InOutArray<StringInput> DEV1_INPUTNAME;
        InOutArray<StringInput> DEV2_INPUTNAME;
        InOutArray<StringInput> DEV3_INPUTNAME;
        InOutArray<StringInput> DEV4_INPUTNAME;
        InOutArray<StringInput> SHARED_INPUTNAME;
        InOutArray<StringInput> DEV1_IMAGENAME;
        InOutArray<StringInput> DEV2_IMAGENAME;
        InOutArray<StringInput> DEV3_IMAGENAME;
        InOutArray<StringInput> DEV4_IMAGENAME;
        InOutArray<StringInput> SCREENNAME;
        InOutArray<StringInput> AUXNAME;
        InOutArray<StringInput> TIMERNAME;
        /// <summary>
        /// Lit or cleared only by SELDEVICE. Program, preview, aux, timer, color and no-source
        /// pushes leave them as they were.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput DEV1_ENABLED_FB;
        Crestron.Logos.SplusObjects.DigitalOutput DEV2_ENABLED_FB;
        Crestron.Logos.SplusObjects.DigitalOutput DEV3_ENABLED_FB;
        Crestron.Logos.SplusObjects.DigitalOutput DEV4_ENABLED_FB;
        /// <summary>
        /// These carry the raw encoded number, not a name. The switcher's own report comes back on
        /// the matching REALFB input.
        /// </summary>
        InOutArray<AnalogOutput> SCREEN1_LAYERSRC_FB;
        InOutArray<AnalogOutput> SCREEN2_LAYERSRC_FB;
        InOutArray<AnalogOutput> AUX1_LAYERSRC_FB;
        InOutArray<AnalogOutput> MVW_WIDGETSRC_FB;
        /// <summary>
        /// Filled only when the real feedback changes, never when a layer is pushed. Until the
        /// first feedback arrives, the module has written nothing to them.
        /// </summary>
        InOutArray<StringOutput> LAYER_SCREEN1_NAME;
        InOutArray<StringOutput> LAYER_SCREEN2_NAME;
        InOutArray<StringOutput> LAYER_AUX1_NAME;
        InOutArray<StringOutput> MVW_WIDGET_NAME;
        /// <summary>
        /// Input counts used as offsets. The sum of the first three, plus up to 64 for device 4,
        /// must stay at or below 300 for every device 4 input to decode in the input range.
        /// </summary>
        UShortParameter DEV1_NB_INPUT;
        UShortParameter DEV2_NB_INPUT;
        UShortParameter DEV3_NB_INPUT;
        UShortParameter DEV4_NB_INPUT;
        /// <summary>
        /// Image counts used as offsets. The sum of the first three, plus up to 48 for device 4,
        /// must stay at or below 200 so that image numbers stay between 301 and 500.
        /// </summary>
        UShortParameter DEV1_NB_IMAGE;
        UShortParameter DEV2_NB_IMAGE;
        UShortParameter DEV3_NB_IMAGE;
        UShortParameter DEV4_NB_IMAGE;
        #endregion

        /// <summary>
        /// Writes one trace line tagged with the module label, followed by the two message parts
        /// separated by a space.
        /// </summary>
        private void LOG(SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
            { 
            
            __context__.SourceCodeLine = 247;
            // Trace fills the tag and both parts by position. An empty MSG2 still leaves the space
            // before the line break.
            Trace( "[{0}]: {1} {2}\r\n", "SourceSelection", MSG1 , MSG2 ) ; 
            
            }
            
        /// <summary>
        /// Same format with a WARN tag. Each call writes its own line, so one bad device 2 value in
        /// GETSRCNAME produces three lines.
        /// </summary>
        private void WARN(SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
            { 
            
            __context__.SourceCodeLine = 251;
            Trace( "[{0}-WARN] [WARNING]: {1} {2}\r\n", "SourceSelection", MSG1 , MSG2 ) ; 
            
            }
            
        /// <summary>
        /// Same format as LOG and WARN, with an ERR tag.
        /// </summary>
        private void ERR(SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
            { 
            
            __context__.SourceCodeLine = 255;
            Trace( "[{0}-ERR] [ERROR]: {1} {2}\r\n", "SourceSelection", MSG1 , MSG2 ) ; 
            
            }
            
        /// <summary>
        /// Drives the four device-enabled outputs. A device number from 1 to 4 lights only that
        /// device's output; 0 lights all four, which is what shared inputs and shared images pass.
        /// </summary>
        private void SELDEVICE(SplusExecutionContext __context__, ushort TOSEL )
            { 
            
            __context__.SourceCodeLine = 261;
            // TOSEL is unsigned, so any value other than 0 takes this branch. A value above 4,
            // such as 5, matches none of the four tests below and turns every output off.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TOSEL > 0 ))  ) ) 
                { 
                
                __context__.SourceCodeLine = 263;
                // Every output is written on each call, so the previously lit device is cleared in
                // the same pass. Going from device 2 to device 3 sets output 2 to 0 and output 3
                // to 1.
                DEV1_ENABLED_FB  .Value = (ushort) ( Functions.BoolToInt (TOSEL == 1) ) ; 
                __context__.SourceCodeLine = 264;
                DEV2_ENABLED_FB  .Value = (ushort) ( Functions.BoolToInt (TOSEL == 2) ) ; 
                __context__.SourceCodeLine = 265;
                DEV3_ENABLED_FB  .Value = (ushort) ( Functions.BoolToInt (TOSEL == 3) ) ; 
                __context__.SourceCodeLine = 266;
                DEV4_ENABLED_FB  .Value = (ushort) ( Functions.BoolToInt (TOSEL == 4) ) ; 
                } 
            
            else 
                { 
                
                __context__.SourceCodeLine = 270;
                DEV1_ENABLED_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 271;
                DEV2_ENABLED_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 272;
                DEV3_ENABLED_FB  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 273;
                DEV4_ENABLED_FB  .Value = (ushort) ( 1 ) ; 
                } 
            
            
            }
            
        /// <summary>
        /// Turns an encoded source number from the real feedback back into a display name. The
        /// ranges are tested from the highest down, so each test only needs a lower bound;
        /// reordering them would let a lower range catch higher numbers. DEVICEINDEX picks which
        /// device's name tables are used.
        /// </summary>
        private CrestronString GETSRCNAME (  SplusExecutionContext __context__, ushort I , ushort VALUE , ushort DEVICEINDEX )
            { 
            // 1-based index into the 16 shared-input slots, walked by the loop below.
            ushort I_DUPLICATE = 0;
            
            // Holds the result for every branch that copies a name. The device 1 and device 2
            // input branches return the name input itself instead of this buffer.
            CrestronString NAME;
            // Sized to 32 characters, the same width as every name input, so a copied name fits.
            NAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
            
            
            __context__.SourceCodeLine = 281;
            NAME  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 282;
            // Timer range: 1001 gives TIMERNAME[1], up to 1004 for the fourth timer.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 1000 ))  ) ) 
                { 
                
                __context__.SourceCodeLine = 284;
                NAME  .UpdateValue ( TIMERNAME [ (int)( (VALUE - 1000) )]  ) ; 
                __context__.SourceCodeLine = 285;
                return ( NAME ) ; 
                } 
            
            __context__.SourceCodeLine = 287;
            // Aux range: any value from 901 to 1000 gives the single aux name.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 900 ))  ) ) 
                { 
                
                __context__.SourceCodeLine = 289;
                NAME  .UpdateValue ( AUXNAME [ (int)( 1 )]  ) ; 
                __context__.SourceCodeLine = 290;
                return ( NAME ) ; 
                } 
            
            __context__.SourceCodeLine = 292;
            // Exactly 700 is what COLOR_CMD stores, and anything from 700 to 900 reads as color.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE >= 700 ))  ) ) 
                { 
                
                __context__.SourceCodeLine = 294;
                // The literal goes into the buffer rather than coming from a name input, so color
                // has no configurable label.
                NAME  .UpdateValue ( "Color"  ) ; 
                __context__.SourceCodeLine = 295;
                return ( NAME ) ; 
                } 
            
            __context__.SourceCodeLine = 297;
            // Program range: 603 gives "Prg-" plus the third screen name.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 600 ))  ) ) 
                { 
                
                __context__.SourceCodeLine = 299;
                // Programs and previews share SCREENNAME, and only the prefix tells them apart:
                // 605 gives "Prg-" and 505 gives "Prv-", both followed by the fifth screen name.
                NAME  .UpdateValue ( "Prg-" + SCREENNAME [ (int)( (VALUE - 600) )]  ) ; 
                __context__.SourceCodeLine = 300;
                return ( NAME ) ; 
                } 
            
            __context__.SourceCodeLine = 302;
            // Preview range: 505 gives "Prv-" plus the fifth screen name.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 500 ))  ) ) 
                { 
                
                __context__.SourceCodeLine = 304;
                NAME  .UpdateValue ( "Prv-" + SCREENNAME [ (int)( (VALUE - 500) )]  ) ; 
                __context__.SourceCodeLine = 305;
                return ( NAME ) ; 
                } 
            
            __context__.SourceCodeLine = 307;
            // Image range, 301 to 500. With device 1, 312 gives DEV1_IMAGENAME[12].
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE > 300 ))  ) ) 
                { 
                
                __context__.SourceCodeLine = 309;
                // Device 1 reads every value from 301 to 500 straight from its own table,
                // including values encoded from other devices. With DEV1_NB_IMAGE = 12, device 2
                // image 3 is stored as 315, and a device 1 layer carrying it shows
                // DEV1_IMAGENAME[15].
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEINDEX == 1))  ) ) 
                    { 
                    
                    __context__.SourceCodeLine = 311;
                    // Shared image 3 is stored as 303, so on a device 1 layer it shows
                    // DEV1_IMAGENAME[3], the device 1 name for that slot, not a separate shared
                    // name.
                    NAME  .UpdateValue ( DEV1_IMAGENAME [ (int)( (VALUE - 300) )]  ) ; 
                    __context__.SourceCodeLine = 312;
                    return ( NAME ) ; 
                    } 
                
                __context__.SourceCodeLine = 314;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEINDEX == 2))  ) ) 
                    { 
                    
                    __context__.SourceCodeLine = 316;
                    // With device 2, values within device 1's image count read from device 1's
                    // image names. Above that the device 1 image count is taken off first: with
                    // DEV1_NB_IMAGE = 12, value 315 gives DEV2_IMAGENAME[3].
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE <= (300 + DEV1_NB_IMAGE  .Value)))  ) ) 
                        { 
                        
                        __context__.SourceCodeLine = 318;
                        NAME  .UpdateValue ( DEV1_IMAGENAME [ (int)( (VALUE - 300) )]  ) ; 
                        __context__.SourceCodeLine = 319;
                        return ( NAME ) ; 
                        } 
                    
                    else 
                        { 
                        
                        __context__.SourceCodeLine = 323;
                        NAME  .UpdateValue ( DEV2_IMAGENAME [ (int)( ((VALUE - 300) - DEV1_NB_IMAGE  .Value ))]  ) ; 
                        __context__.SourceCodeLine = 324;
                        return ( NAME ) ; 
                        } 
                    
                    } 
                
                } 
            
            else 
                { 
                
                __context__.SourceCodeLine = 331;
                // Input range, 1 to 300. A zero value skips all lookups and falls through to the
                // empty name.
                if ( Functions.TestForTrue  ( ( VALUE)  ) ) 
                    { 
                    
                    __context__.SourceCodeLine = 333;
                    // The step is positive, so the loop condition reduces to 1 <= I_DUPLICATE <=
                    // 16. The loop visits each shared slot once, in order, and returns on the
                    // first match. If two shared slots hold the same number, the lower slot's name
                    // is shown.
                    ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                    ushort __FN_FOREND_VAL__1 = (ushort)16; 
                    int __FN_FORSTEP_VAL__1 = (int)1; 
                    // Shared inputs are checked before any device table. A value that matches a
                    // shared slot's configured number always shows the shared name, even if a
                    // device input has the same number.
                    for ( I_DUPLICATE  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I_DUPLICATE  >= __FN_FORSTART_VAL__1) && (I_DUPLICATE  <= __FN_FOREND_VAL__1) ) : ( (I_DUPLICATE  <= __FN_FORSTART_VAL__1) && (I_DUPLICATE  >= __FN_FOREND_VAL__1) ) ; I_DUPLICATE  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        
                        __context__.SourceCodeLine = 335;
                        // Compares against the live analog value. Changing a SHARED_INPUT_VAL
                        // after a layer's feedback arrived does not rename that layer until its
                        // feedback changes again.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE == SHARED_INPUT_VAL[ I_DUPLICATE ] .UshortValue))  ) ) 
                            { 
                            
                            __context__.SourceCodeLine = 337;
                            NAME  .UpdateValue ( SHARED_INPUTNAME [ I_DUPLICATE]  ) ; 
                            __context__.SourceCodeLine = 338;
                            return ( NAME ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 333;
                        } 
                    
                    __context__.SourceCodeLine = 341;
                    // With device 1, the value is used directly as the input index: value 5 gives
                    // DEV1_INPUTNAME[5].
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEINDEX == 1))  ) ) 
                        {__context__.SourceCodeLine = 342;
                        // Numbers encoded from other devices are also read as device 1 indexes
                        // here. With DEV1_NB_INPUT = 8, device 2 input 3 is stored as 11, and a
                        // screen 1, aux or widget layer carrying it shows DEV1_INPUTNAME[11].
                        return ( DEV1_INPUTNAME [ VALUE]  ) ; }
                    
                    __context__.SourceCodeLine = 343;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEINDEX == 2))  ) ) 
                        { 
                        
                        __context__.SourceCodeLine = 345;
                        // With device 2, a value up to the device 1 input count cannot map to a
                        // device 2 input, so the layer index, value and device are traced and the
                        // name is left empty.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUE <= DEV1_NB_INPUT  .Value))  ) ) 
                            { 
                            
                            __context__.SourceCodeLine = 347;
                            WARN (  __context__ , "ERROR in VALUE / i = " , Functions.ItoA (  (int) ( I ) ) ) ; 
                            __context__.SourceCodeLine = 347;
                            WARN (  __context__ , "ERROR in VALUE / value = " , Functions.ItoA (  (int) ( VALUE ) ) ) ; 
                            __context__.SourceCodeLine = 347;
                            WARN (  __context__ , "ERROR in VALUE / deviceIndex = " , Functions.ItoA (  (int) ( DEVICEINDEX ) ) ) ; 
                            __context__.SourceCodeLine = 347;
                            // Returning an empty literal means the caller's UpdateValue clears the
                            // name output instead of leaving its previous text in place.
                            return ( ""  ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 349;
                        // Takes off the device 1 input count: with DEV1_NB_INPUT = 8, value 11
                        // gives DEV2_INPUTNAME[3].
                        return ( DEV2_INPUTNAME [ (int)( (VALUE - DEV1_NB_INPUT  .Value) )]  ) ; 
                        } 
                    
                    } 
                
                } 
            
            __context__.SourceCodeLine = 353;
            // Reached for zero, for a DEVICEINDEX with no matching branch, or for an image value
            // whose device has no branch here.
            return ( ""  ) ; 
            
            }
            
        /// <summary>
        /// Enable pushes only change the device-enabled outputs. LASTSOURCE keeps whatever was
        /// chosen last, so a layer push right after this still sends the earlier source.
        /// </summary>
        object ENABLE_DEV1_CMD_OnPush_0 ( Object __EventInfo__ )
        
            { 
            // Every handler follows the same frame. The event arguments carry the pushed slot,
            // SplusThreadStartCode opens the execution context, the catch hands any exception to
            // ObjectCatchHandler, and the finally always calls ObjectFinallyHandler with the same
            // arguments, even after an exception.
            SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
                
                __context__.SourceCodeLine = 360;
                SELDEVICE (  __context__ , (ushort)( 1 )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __pushArgs__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Same as the device 1 enable, with device number 2 passed to SELDEVICE.
    /// </summary>
    object ENABLE_DEV2_CMD_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
            
            __context__.SourceCodeLine = 361;
            SELDEVICE (  __context__ , (ushort)( 2 )) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __pushArgs__ ); }
        return this;
        
    }
    
/// <summary>
/// Same as the device 1 enable, with device number 3.
/// </summary>
object ENABLE_DEV3_CMD_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 362;
        SELDEVICE (  __context__ , (ushort)( 3 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// Same as the device 1 enable, with device number 4.
/// </summary>
object ENABLE_DEV4_CMD_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 363;
        SELDEVICE (  __context__ , (ushort)( 4 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// If the pushed slot's SHARED_INPUT_VAL is still 0, LASTSOURCE becomes 0, the same as a no-source
/// push, but all four device outputs are still set.
/// </summary>
object SHARED_INPUT_CMD_OnPush_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 366;
        // Stores the number configured on the pushed slot's SHARED_INPUT_VAL, not the slot index.
        // That is what the shared-slot scan in GETSRCNAME matches against.
        LASTSOURCE = (ushort) ( SHARED_INPUT_VAL[ Functions.GetLastModifiedArrayIndex( __pushArgs__ ) ] .UshortValue ) ; 
        __context__.SourceCodeLine = 366;
        SELDEVICE (  __context__ , (ushort)( 0 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

object DEV1_INPUT_CMD_OnPush_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 367;
        // Device 1 inputs keep their own 1-based index: pushing input 5 stores 5.
        LASTSOURCE = (ushort) ( Functions.GetLastModifiedArrayIndex( __pushArgs__ ) ) ; 
        __context__.SourceCodeLine = 367;
        // Lights device 1 alone even when the stored number equals a shared slot's configured
        // number. Only GETSRCNAME's name lookup looks at that overlap.
        SELDEVICE (  __context__ , (ushort)( 1 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// Only DEV1_NB_INPUT feeds this offset. DEV2_NB_INPUT is not used in device 2's own encoding, only
/// in the offsets for devices 3 and 4.
/// </summary>
object DEV2_INPUT_CMD_OnPush_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 368;
        // Device 2 inputs are offset by the device 1 input count: with DEV1_NB_INPUT = 8, pushing
        // input 3 stores 11. The parameters must match the real input counts or the numbers
        // overlap.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + DEV1_NB_INPUT  .Value) ) ; 
        __context__.SourceCodeLine = 368;
        SELDEVICE (  __context__ , (ushort)( 2 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// With counts of 8 and 6, device 3 input 2 stores 16. If a screen 2 layer reports 16, GETSRCNAME
/// subtracts 8 and reads DEV2_INPUTNAME[8].
/// </summary>
object DEV3_INPUT_CMD_OnPush_7 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 369;
        // Offset by the device 1 and device 2 counts: 8 and 6 make input 2 store 16.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + ((DEV1_NB_INPUT  .Value + DEV2_NB_INPUT  .Value))) ) ; 
        __context__.SourceCodeLine = 369;
        SELDEVICE (  __context__ , (ushort)( 3 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// With counts of 100, 100 and 80, device 4 input 30 stores 310. That number lands in the image
/// range, and a device 1 layer reporting it shows DEV1_IMAGENAME[10].
/// </summary>
object DEV4_INPUT_CMD_OnPush_8 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 370;
        // Offset by the first three device input counts added together.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + ((DEV1_NB_INPUT  .Value + DEV2_NB_INPUT  .Value + DEV3_NB_INPUT  .Value))) ) ; 
        __context__.SourceCodeLine = 370;
        SELDEVICE (  __context__ , (ushort)( 4 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// Shared image n and device 1 image n both store 300 + n, so the stored number alone cannot tell
/// them apart. Only the device outputs differ: all four are lit here, against device 1 alone for a
/// device 1 image.
/// </summary>
object SHARED_IMAGES_CMD_OnPush_9 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 372;
        // Shared images store their 1-based index plus 300, the same base used for device 1
        // images.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + 300) ) ; 
        __context__.SourceCodeLine = 372;
        SELDEVICE (  __context__ , (ushort)( 0 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

object DEV1_IMAGES_CMD_OnPush_10 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 373;
        // Device 1 image 12 stores 312.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + 300) ) ; 
        __context__.SourceCodeLine = 373;
        SELDEVICE (  __context__ , (ushort)( 1 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

object DEV2_IMAGES_CMD_OnPush_11 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 374;
        // Offset by 300 plus the device 1 image count: with 12 images, image 3 stores 315. That
        // matches the decode in GETSRCNAME.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + (300 + DEV1_NB_IMAGE  .Value)) ) ; 
        __context__.SourceCodeLine = 374;
        SELDEVICE (  __context__ , (ushort)( 2 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// With image counts of 12 and 10, device 3 image 1 stores 323. A screen 2 layer reporting 323
/// takes off 300 and 12 and shows DEV2_IMAGENAME[11].
/// </summary>
object DEV3_IMAGES_CMD_OnPush_12 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 375;
        // Offset by 300 plus the device 1 and device 2 image counts.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + (300 + (DEV1_NB_IMAGE  .Value + DEV2_NB_IMAGE  .Value))) ) ; 
        __context__.SourceCodeLine = 375;
        SELDEVICE (  __context__ , (ushort)( 3 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// With 48 images per device, device 4 image 48 stores 300 + 144 + 48 = 492, still inside the 301
/// to 500 image range.
/// </summary>
object DEV4_IMAGES_CMD_OnPush_13 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 376;
        // Offset by 300 plus the first three device image counts.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + (300 + ((DEV1_NB_IMAGE  .Value + DEV2_NB_IMAGE  .Value + DEV3_NB_IMAGE  .Value)))) ) ; 
        __context__.SourceCodeLine = 376;
        SELDEVICE (  __context__ , (ushort)( 4 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// When the switcher reports 0 back, GETSRCNAME returns an empty name, so that layer's label is
/// cleared.
/// </summary>
object NOSOURCE_CMD_OnPush_14 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 378;
        // Clears the pending source without touching the device-enabled outputs, so a later layer
        // push writes 0.
        LASTSOURCE = (ushort) ( 0 ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// Leaves the device outputs as they were, so the last lit device stays lit while color is pending.
/// </summary>
object COLOR_CMD_OnPush_15 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 379;
        // Color is a single value, 700, which GETSRCNAME reads back as "Color".
        LASTSOURCE = (ushort) ( 700 ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// With 24 slots, programs store 601 to 624. That is inside the 601 to 699 band that GETSRCNAME
/// reads as programs.
/// </summary>
object SCREEN_PRG_CMD_OnPush_16 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 380;
        // Screen program n stores 600 + n. Like preview, aux and timer pushes, it leaves the
        // device-enabled outputs as they were.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + 600) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

object TIMER_CMD_OnPush_17 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 381;
        // Timer n stores 1000 + n, so up to 1004 for the four timers.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + 1000) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// The 24 slots store 501 to 524. Previews and programs stay 100 apart, so their ranges never
/// overlap.
/// </summary>
object SCREEN_PRV_CMD_OnPush_18 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 383;
        // Screen preview n stores 500 + n.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + 500) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

object AUX_CMD_OnPush_19 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 384;
        // The single aux input stores 901.
        LASTSOURCE = (ushort) ( (Functions.GetLastModifiedArrayIndex( __pushArgs__ ) + 900) ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// Writes only the analog output. This layer's name is not set here; it changes only when the real
/// feedback reports a new value.
/// </summary>
object SCREEN1_LAYERSRC_CMD_OnPush_20 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 388;
        // Copies the pending source to the pushed layer's output. Pushing several layers in a row
        // sends them all the same source, because LASTSOURCE is not cleared here.
        SCREEN1_LAYERSRC_FB[ Functions.GetLastModifiedArrayIndex( __pushArgs__ ) ] .Value = (ushort) ( LASTSOURCE ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// The number is copied unchanged for screen 2. The device 2 offsets apply only when the feedback
/// is decoded with device index 2.
/// </summary>
object SCREEN2_LAYERSRC_CMD_OnPush_21 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 389;
        SCREEN2_LAYERSRC_FB[ Functions.GetLastModifiedArrayIndex( __pushArgs__ ) ] .Value = (ushort) ( LASTSOURCE ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// AUX1_LAYERSRC_FB has two slots, so the pushed index is 1 or 2.
/// </summary>
object AUX1_LAYERSRC_CMD_OnPush_22 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 390;
        AUX1_LAYERSRC_FB[ Functions.GetLastModifiedArrayIndex( __pushArgs__ ) ] .Value = (ushort) ( LASTSOURCE ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// Widget slots 1 to 64 each take the same pending number when pushed.
/// </summary>
object MVW_WIDGETSRC_CMD_OnPush_23 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        __context__.SourceCodeLine = 391;
        MVW_WIDGETSRC_FB[ Functions.GetLastModifiedArrayIndex( __pushArgs__ ) ] .Value = (ushort) ( LASTSOURCE ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// The layer index comes from the event, so a change on slot 4 rewrites only LAYER_SCREEN1_NAME[4]
/// and leaves the other nine names untouched.
/// </summary>
object SCREEN1_LAYERSRC_REALFB_OnChange_24 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 396;
        // Names come from the real feedback, not from what this module sent, so the label follows
        // the actual switcher state.
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __pushArgs__ ) ) ; 
        __context__.SourceCodeLine = 397;
        // Screen 1 layers decode with device index 1, so device 1's tables are read directly and
        // no device offset is taken off.
        LAYER_SCREEN1_NAME [ I] .UpdateValue ( GETSRCNAME (  __context__ , (ushort)( I ), (ushort)( SCREEN1_LAYERSRC_REALFB[ I ] .UshortValue ), (ushort)( 1 ))  ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

object SCREEN2_LAYERSRC_REALFB_OnChange_25 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 402;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __pushArgs__ ) ) ; 
        __context__.SourceCodeLine = 403;
        // Screen 2 layers decode with device index 2, which selects the device 2 branches and
        // their offsets in GETSRCNAME.
        LAYER_SCREEN2_NAME [ I] .UpdateValue ( GETSRCNAME (  __context__ , (ushort)( I ), (ushort)( SCREEN2_LAYERSRC_REALFB[ I ] .UshortValue ), (ushort)( 2 ))  ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

object AUX1_LAYERSRC_REALFB_OnChange_26 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 408;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __pushArgs__ ) ) ; 
        __context__.SourceCodeLine = 409;
        // Aux layers decode with device index 1, so device 2 offsets are not applied here.
        LAYER_AUX1_NAME [ I] .UpdateValue ( GETSRCNAME (  __context__ , (ushort)( I ), (ushort)( AUX1_LAYERSRC_REALFB[ I ] .UshortValue ), (ushort)( 1 ))  ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

object MVW_WIDGET_REALFB_OnChange_27 ( Object __EventInfo__ )

    { 
    SignalEventArgs __pushArgs__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__pushArgs__);
        
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 414;
        I = (ushort) ( Functions.GetLastModifiedArrayIndex( __pushArgs__ ) ) ; 
        __context__.SourceCodeLine = 415;
        // Widgets also decode with device index 1.
        MVW_WIDGET_NAME [ I] .UpdateValue ( GETSRCNAME (  __context__ , (ushort)( I ), (ushort)( MVW_WIDGET_REALFB[ I ] .UshortValue ), (ushort)( 1 ))  ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __pushArgs__ ); }
    return this;
    
}

/// <summary>
/// Runs once at module start. After the wait it does no work of its own, so everything else the
/// module does comes from the handlers bound in LogosSplusInitialize.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();

            __context__.SourceCodeLine = 422;
            // Holds the main thread until the runtime finishes setup, before input events are
            // handled.
            WaitForInitializationComplete ( ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        return __obj__;
        
    }
    
	/// <summary>
	/// Builds every join and binds every handler. All inputs, outputs and parameters are created
	/// and registered in their join lists before any handler is added.
	/// </summary>
	public override void LogosSplusInitialize()
	{
		// The SocketInfo created for socket 1 supplies the host-name resolver, which is stored on
		// InitialParametersClass.
		SocketInfo __socketinfo__ = new SocketInfo( 1, this );
		InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
		// Created here and only assigned to the NVRAM property at the end of this method, after
		// its attribute list is built.
		_SplusNVRAM = new SplusNVRAM( this );
		
		// Each single input is created with its join and added to m_DigitalInputList under the
		// same join number, so the constant used in both calls must match.
		ENABLE_DEV1_CMD = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_DEV1_CMD__DigitalInput__, this );
		m_DigitalInputList.Add( ENABLE_DEV1_CMD__DigitalInput__, ENABLE_DEV1_CMD );
		
		ENABLE_DEV2_CMD = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_DEV2_CMD__DigitalInput__, this );
		m_DigitalInputList.Add( ENABLE_DEV2_CMD__DigitalInput__, ENABLE_DEV2_CMD );
		
		ENABLE_DEV3_CMD = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_DEV3_CMD__DigitalInput__, this );
		m_DigitalInputList.Add( ENABLE_DEV3_CMD__DigitalInput__, ENABLE_DEV3_CMD );
		
		ENABLE_DEV4_CMD = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_DEV4_CMD__DigitalInput__, this );
		m_DigitalInputList.Add( ENABLE_DEV4_CMD__DigitalInput__, ENABLE_DEV4_CMD );
		
		NOSOURCE_CMD = new Crestron.Logos.SplusObjects.DigitalInput( NOSOURCE_CMD__DigitalInput__, this );
		m_DigitalInputList.Add( NOSOURCE_CMD__DigitalInput__, NOSOURCE_CMD );
		
		COLOR_CMD = new Crestron.Logos.SplusObjects.DigitalInput( COLOR_CMD__DigitalInput__, this );
		m_DigitalInputList.Add( COLOR_CMD__DigitalInput__, COLOR_CMD );
		
		// Every InOutArray here is 1-based: slot i+1 is bound to the join at the base constant
		// plus i. GetLastModifiedArrayIndex returns that same 1-based index, so the encoded
		// numbers start at 1 in each range.
		DEV1_INPUT_CMD = new InOutArray<DigitalInput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			// Each slot gets its own join, the base plus i, and also the block's base join as a
			// second argument.
			DEV1_INPUT_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DEV1_INPUT_CMD__DigitalInput__ + i, DEV1_INPUT_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( DEV1_INPUT_CMD__DigitalInput__ + i, DEV1_INPUT_CMD[i+1] );
		}
		
		DEV2_INPUT_CMD = new InOutArray<DigitalInput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			DEV2_INPUT_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DEV2_INPUT_CMD__DigitalInput__ + i, DEV2_INPUT_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( DEV2_INPUT_CMD__DigitalInput__ + i, DEV2_INPUT_CMD[i+1] );
		}
		
		DEV3_INPUT_CMD = new InOutArray<DigitalInput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			DEV3_INPUT_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DEV3_INPUT_CMD__DigitalInput__ + i, DEV3_INPUT_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( DEV3_INPUT_CMD__DigitalInput__ + i, DEV3_INPUT_CMD[i+1] );
		}
		
		DEV4_INPUT_CMD = new InOutArray<DigitalInput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			DEV4_INPUT_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DEV4_INPUT_CMD__DigitalInput__ + i, DEV4_INPUT_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( DEV4_INPUT_CMD__DigitalInput__ + i, DEV4_INPUT_CMD[i+1] );
		}
		
		SHARED_INPUT_CMD = new InOutArray<DigitalInput>( 16, this );
		for( uint i = 0; i < 16; i++ )
		{
			SHARED_INPUT_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SHARED_INPUT_CMD__DigitalInput__ + i, SHARED_INPUT_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( SHARED_INPUT_CMD__DigitalInput__ + i, SHARED_INPUT_CMD[i+1] );
		}
		
		// Each device has 48 image slots, matching the 48 image names per device.
		DEV1_IMAGES_CMD = new InOutArray<DigitalInput>( 48, this );
		for( uint i = 0; i < 48; i++ )
		{
			DEV1_IMAGES_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DEV1_IMAGES_CMD__DigitalInput__ + i, DEV1_IMAGES_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( DEV1_IMAGES_CMD__DigitalInput__ + i, DEV1_IMAGES_CMD[i+1] );
		}
		
		DEV2_IMAGES_CMD = new InOutArray<DigitalInput>( 48, this );
		for( uint i = 0; i < 48; i++ )
		{
			DEV2_IMAGES_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DEV2_IMAGES_CMD__DigitalInput__ + i, DEV2_IMAGES_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( DEV2_IMAGES_CMD__DigitalInput__ + i, DEV2_IMAGES_CMD[i+1] );
		}
		
		DEV3_IMAGES_CMD = new InOutArray<DigitalInput>( 48, this );
		for( uint i = 0; i < 48; i++ )
		{
			DEV3_IMAGES_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DEV3_IMAGES_CMD__DigitalInput__ + i, DEV3_IMAGES_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( DEV3_IMAGES_CMD__DigitalInput__ + i, DEV3_IMAGES_CMD[i+1] );
		}
		
		DEV4_IMAGES_CMD = new InOutArray<DigitalInput>( 48, this );
		for( uint i = 0; i < 48; i++ )
		{
			DEV4_IMAGES_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DEV4_IMAGES_CMD__DigitalInput__ + i, DEV4_IMAGES_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( DEV4_IMAGES_CMD__DigitalInput__ + i, DEV4_IMAGES_CMD[i+1] );
		}
		
		// There are 10 shared image slots. They are offset by 300 like device 1 images, so their
		// numbers fall in the same 301 and up range.
		SHARED_IMAGES_CMD = new InOutArray<DigitalInput>( 10, this );
		for( uint i = 0; i < 10; i++ )
		{
			SHARED_IMAGES_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SHARED_IMAGES_CMD__DigitalInput__ + i, SHARED_IMAGES_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( SHARED_IMAGES_CMD__DigitalInput__ + i, SHARED_IMAGES_CMD[i+1] );
		}
		
		// The 24 program slots and 24 preview slots match the 24 SCREENNAME entries, so every
		// screen that can be pushed has a name to show.
		SCREEN_PRG_CMD = new InOutArray<DigitalInput>( 24, this );
		for( uint i = 0; i < 24; i++ )
		{
			SCREEN_PRG_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SCREEN_PRG_CMD__DigitalInput__ + i, SCREEN_PRG_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( SCREEN_PRG_CMD__DigitalInput__ + i, SCREEN_PRG_CMD[i+1] );
		}
		
		SCREEN_PRV_CMD = new InOutArray<DigitalInput>( 24, this );
		for( uint i = 0; i < 24; i++ )
		{
			SCREEN_PRV_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SCREEN_PRV_CMD__DigitalInput__ + i, SCREEN_PRV_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( SCREEN_PRV_CMD__DigitalInput__ + i, SCREEN_PRV_CMD[i+1] );
		}
		
		// The layer push arrays are sized the same as the matching FB and REALFB arrays (10, 10, 2
		// and 64), so every push index has an output to write.
		SCREEN1_LAYERSRC_CMD = new InOutArray<DigitalInput>( 10, this );
		for( uint i = 0; i < 10; i++ )
		{
			SCREEN1_LAYERSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SCREEN1_LAYERSRC_CMD__DigitalInput__ + i, SCREEN1_LAYERSRC_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( SCREEN1_LAYERSRC_CMD__DigitalInput__ + i, SCREEN1_LAYERSRC_CMD[i+1] );
		}
		
		SCREEN2_LAYERSRC_CMD = new InOutArray<DigitalInput>( 10, this );
		for( uint i = 0; i < 10; i++ )
		{
			SCREEN2_LAYERSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( SCREEN2_LAYERSRC_CMD__DigitalInput__ + i, SCREEN2_LAYERSRC_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( SCREEN2_LAYERSRC_CMD__DigitalInput__ + i, SCREEN2_LAYERSRC_CMD[i+1] );
		}
		
		AUX1_LAYERSRC_CMD = new InOutArray<DigitalInput>( 2, this );
		for( uint i = 0; i < 2; i++ )
		{
			AUX1_LAYERSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( AUX1_LAYERSRC_CMD__DigitalInput__ + i, AUX1_LAYERSRC_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( AUX1_LAYERSRC_CMD__DigitalInput__ + i, AUX1_LAYERSRC_CMD[i+1] );
		}
		
		MVW_WIDGETSRC_CMD = new InOutArray<DigitalInput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			MVW_WIDGETSRC_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( MVW_WIDGETSRC_CMD__DigitalInput__ + i, MVW_WIDGETSRC_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( MVW_WIDGETSRC_CMD__DigitalInput__ + i, MVW_WIDGETSRC_CMD[i+1] );
		}
		
		AUX_CMD = new InOutArray<DigitalInput>( 1, this );
		for( uint i = 0; i < 1; i++ )
		{
			AUX_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( AUX_CMD__DigitalInput__ + i, AUX_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( AUX_CMD__DigitalInput__ + i, AUX_CMD[i+1] );
		}
		
		// Four timer slots, which store 1001 to 1004.
		TIMER_CMD = new InOutArray<DigitalInput>( 4, this );
		for( uint i = 0; i < 4; i++ )
		{
			TIMER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( TIMER_CMD__DigitalInput__ + i, TIMER_CMD__DigitalInput__, this );
			m_DigitalInputList.Add( TIMER_CMD__DigitalInput__ + i, TIMER_CMD[i+1] );
		}
		
		// The single digital outputs are registered under joins 0 to 3, in device order.
		DEV1_ENABLED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( DEV1_ENABLED_FB__DigitalOutput__, this );
		m_DigitalOutputList.Add( DEV1_ENABLED_FB__DigitalOutput__, DEV1_ENABLED_FB );
		
		DEV2_ENABLED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( DEV2_ENABLED_FB__DigitalOutput__, this );
		m_DigitalOutputList.Add( DEV2_ENABLED_FB__DigitalOutput__, DEV2_ENABLED_FB );
		
		DEV3_ENABLED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( DEV3_ENABLED_FB__DigitalOutput__, this );
		m_DigitalOutputList.Add( DEV3_ENABLED_FB__DigitalOutput__, DEV3_ENABLED_FB );
		
		DEV4_ENABLED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( DEV4_ENABLED_FB__DigitalOutput__, this );
		m_DigitalOutputList.Add( DEV4_ENABLED_FB__DigitalOutput__, DEV4_ENABLED_FB );
		
		// Feedback inputs are analog, so a reported number up to 65535 arrives as a ushort, which
		// is the type GETSRCNAME takes.
		SCREEN1_LAYERSRC_REALFB = new InOutArray<AnalogInput>( 10, this );
		for( uint i = 0; i < 10; i++ )
		{
			SCREEN1_LAYERSRC_REALFB[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SCREEN1_LAYERSRC_REALFB__AnalogSerialInput__ + i, SCREEN1_LAYERSRC_REALFB__AnalogSerialInput__, this );
			m_AnalogInputList.Add( SCREEN1_LAYERSRC_REALFB__AnalogSerialInput__ + i, SCREEN1_LAYERSRC_REALFB[i+1] );
		}
		
		SCREEN2_LAYERSRC_REALFB = new InOutArray<AnalogInput>( 10, this );
		for( uint i = 0; i < 10; i++ )
		{
			SCREEN2_LAYERSRC_REALFB[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SCREEN2_LAYERSRC_REALFB__AnalogSerialInput__ + i, SCREEN2_LAYERSRC_REALFB__AnalogSerialInput__, this );
			m_AnalogInputList.Add( SCREEN2_LAYERSRC_REALFB__AnalogSerialInput__ + i, SCREEN2_LAYERSRC_REALFB[i+1] );
		}
		
		AUX1_LAYERSRC_REALFB = new InOutArray<AnalogInput>( 2, this );
		for( uint i = 0; i < 2; i++ )
		{
			AUX1_LAYERSRC_REALFB[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( AUX1_LAYERSRC_REALFB__AnalogSerialInput__ + i, AUX1_LAYERSRC_REALFB__AnalogSerialInput__, this );
			m_AnalogInputList.Add( AUX1_LAYERSRC_REALFB__AnalogSerialInput__ + i, AUX1_LAYERSRC_REALFB[i+1] );
		}
		
		MVW_WIDGET_REALFB = new InOutArray<AnalogInput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			MVW_WIDGET_REALFB[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( MVW_WIDGET_REALFB__AnalogSerialInput__ + i, MVW_WIDGET_REALFB__AnalogSerialInput__, this );
			m_AnalogInputList.Add( MVW_WIDGET_REALFB__AnalogSerialInput__ + i, MVW_WIDGET_REALFB[i+1] );
		}
		
		// Sixteen configured shared-source numbers, read on each shared push and on each
		// shared-name scan.
		SHARED_INPUT_VAL = new InOutArray<AnalogInput>( 16, this );
		for( uint i = 0; i < 16; i++ )
		{
			SHARED_INPUT_VAL[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( SHARED_INPUT_VAL__AnalogSerialInput__ + i, SHARED_INPUT_VAL__AnalogSerialInput__, this );
			m_AnalogInputList.Add( SHARED_INPUT_VAL__AnalogSerialInput__ + i, SHARED_INPUT_VAL[i+1] );
		}
		
		// Analog outputs are created with only their own join, unlike the inputs, which also
		// receive the block's base join.
		SCREEN1_LAYERSRC_FB = new InOutArray<AnalogOutput>( 10, this );
		for( uint i = 0; i < 10; i++ )
		{
			SCREEN1_LAYERSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SCREEN1_LAYERSRC_FB__AnalogSerialOutput__ + i, this );
			m_AnalogOutputList.Add( SCREEN1_LAYERSRC_FB__AnalogSerialOutput__ + i, SCREEN1_LAYERSRC_FB[i+1] );
		}
		
		SCREEN2_LAYERSRC_FB = new InOutArray<AnalogOutput>( 10, this );
		for( uint i = 0; i < 10; i++ )
		{
			SCREEN2_LAYERSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( SCREEN2_LAYERSRC_FB__AnalogSerialOutput__ + i, this );
			m_AnalogOutputList.Add( SCREEN2_LAYERSRC_FB__AnalogSerialOutput__ + i, SCREEN2_LAYERSRC_FB[i+1] );
		}
		
		AUX1_LAYERSRC_FB = new InOutArray<AnalogOutput>( 2, this );
		for( uint i = 0; i < 2; i++ )
		{
			AUX1_LAYERSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( AUX1_LAYERSRC_FB__AnalogSerialOutput__ + i, this );
			m_AnalogOutputList.Add( AUX1_LAYERSRC_FB__AnalogSerialOutput__ + i, AUX1_LAYERSRC_FB[i+1] );
		}
		
		MVW_WIDGETSRC_FB = new InOutArray<AnalogOutput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			MVW_WIDGETSRC_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( MVW_WIDGETSRC_FB__AnalogSerialOutput__ + i, this );
			m_AnalogOutputList.Add( MVW_WIDGETSRC_FB__AnalogSerialOutput__ + i, MVW_WIDGETSRC_FB[i+1] );
		}
		
		DEV1_INPUTNAME = new InOutArray<StringInput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			// Name inputs hold 32 characters, the same size as the buffer in GETSRCNAME.
			DEV1_INPUTNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( DEV1_INPUTNAME__AnalogSerialInput__ + i, DEV1_INPUTNAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( DEV1_INPUTNAME__AnalogSerialInput__ + i, DEV1_INPUTNAME[i+1] );
		}
		
		DEV2_INPUTNAME = new InOutArray<StringInput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			DEV2_INPUTNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( DEV2_INPUTNAME__AnalogSerialInput__ + i, DEV2_INPUTNAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( DEV2_INPUTNAME__AnalogSerialInput__ + i, DEV2_INPUTNAME[i+1] );
		}
		
		DEV3_INPUTNAME = new InOutArray<StringInput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			DEV3_INPUTNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( DEV3_INPUTNAME__AnalogSerialInput__ + i, DEV3_INPUTNAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( DEV3_INPUTNAME__AnalogSerialInput__ + i, DEV3_INPUTNAME[i+1] );
		}
		
		DEV4_INPUTNAME = new InOutArray<StringInput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			DEV4_INPUTNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( DEV4_INPUTNAME__AnalogSerialInput__ + i, DEV4_INPUTNAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( DEV4_INPUTNAME__AnalogSerialInput__ + i, DEV4_INPUTNAME[i+1] );
		}
		
		SHARED_INPUTNAME = new InOutArray<StringInput>( 16, this );
		for( uint i = 0; i < 16; i++ )
		{
			SHARED_INPUTNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( SHARED_INPUTNAME__AnalogSerialInput__ + i, SHARED_INPUTNAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( SHARED_INPUTNAME__AnalogSerialInput__ + i, SHARED_INPUTNAME[i+1] );
		}
		
		DEV1_IMAGENAME = new InOutArray<StringInput>( 48, this );
		for( uint i = 0; i < 48; i++ )
		{
			DEV1_IMAGENAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( DEV1_IMAGENAME__AnalogSerialInput__ + i, DEV1_IMAGENAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( DEV1_IMAGENAME__AnalogSerialInput__ + i, DEV1_IMAGENAME[i+1] );
		}
		
		DEV2_IMAGENAME = new InOutArray<StringInput>( 48, this );
		for( uint i = 0; i < 48; i++ )
		{
			DEV2_IMAGENAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( DEV2_IMAGENAME__AnalogSerialInput__ + i, DEV2_IMAGENAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( DEV2_IMAGENAME__AnalogSerialInput__ + i, DEV2_IMAGENAME[i+1] );
		}
		
		DEV3_IMAGENAME = new InOutArray<StringInput>( 48, this );
		for( uint i = 0; i < 48; i++ )
		{
			DEV3_IMAGENAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( DEV3_IMAGENAME__AnalogSerialInput__ + i, DEV3_IMAGENAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( DEV3_IMAGENAME__AnalogSerialInput__ + i, DEV3_IMAGENAME[i+1] );
		}
		
		DEV4_IMAGENAME = new InOutArray<StringInput>( 48, this );
		for( uint i = 0; i < 48; i++ )
		{
			DEV4_IMAGENAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( DEV4_IMAGENAME__AnalogSerialInput__ + i, DEV4_IMAGENAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( DEV4_IMAGENAME__AnalogSerialInput__ + i, DEV4_IMAGENAME[i+1] );
		}
		
		// Twenty-four screen names, indexed by value minus 500 for previews and value minus 600
		// for programs.
		SCREENNAME = new InOutArray<StringInput>( 24, this );
		for( uint i = 0; i < 24; i++ )
		{
			SCREENNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( SCREENNAME__AnalogSerialInput__ + i, SCREENNAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( SCREENNAME__AnalogSerialInput__ + i, SCREENNAME[i+1] );
		}
		
		// One aux name only. GETSRCNAME always reads AUXNAME[1] for the whole 901 to 1000 range.
		AUXNAME = new InOutArray<StringInput>( 1, this );
		for( uint i = 0; i < 1; i++ )
		{
			AUXNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( AUXNAME__AnalogSerialInput__ + i, AUXNAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( AUXNAME__AnalogSerialInput__ + i, AUXNAME[i+1] );
		}
		
		TIMERNAME = new InOutArray<StringInput>( 4, this );
		for( uint i = 0; i < 4; i++ )
		{
			TIMERNAME[i+1] = new Crestron.Logos.SplusObjects.StringInput( TIMERNAME__AnalogSerialInput__ + i, TIMERNAME__AnalogSerialInput__, 32, this );
			m_StringInputList.Add( TIMERNAME__AnalogSerialInput__ + i, TIMERNAME[i+1] );
		}
		
		// String outputs, like analog outputs, take only their own join.
		LAYER_SCREEN1_NAME = new InOutArray<StringOutput>( 10, this );
		for( uint i = 0; i < 10; i++ )
		{
			LAYER_SCREEN1_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LAYER_SCREEN1_NAME__AnalogSerialOutput__ + i, this );
			m_StringOutputList.Add( LAYER_SCREEN1_NAME__AnalogSerialOutput__ + i, LAYER_SCREEN1_NAME[i+1] );
		}
		
		LAYER_SCREEN2_NAME = new InOutArray<StringOutput>( 10, this );
		for( uint i = 0; i < 10; i++ )
		{
			LAYER_SCREEN2_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LAYER_SCREEN2_NAME__AnalogSerialOutput__ + i, this );
			m_StringOutputList.Add( LAYER_SCREEN2_NAME__AnalogSerialOutput__ + i, LAYER_SCREEN2_NAME[i+1] );
		}
		
		LAYER_AUX1_NAME = new InOutArray<StringOutput>( 2, this );
		for( uint i = 0; i < 2; i++ )
		{
			LAYER_AUX1_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( LAYER_AUX1_NAME__AnalogSerialOutput__ + i, this );
			m_StringOutputList.Add( LAYER_AUX1_NAME__AnalogSerialOutput__ + i, LAYER_AUX1_NAME[i+1] );
		}
		
		MVW_WIDGET_NAME = new InOutArray<StringOutput>( 64, this );
		for( uint i = 0; i < 64; i++ )
		{
			MVW_WIDGET_NAME[i+1] = new Crestron.Logos.SplusObjects.StringOutput( MVW_WIDGET_NAME__AnalogSerialOutput__ + i, this );
			m_StringOutputList.Add( MVW_WIDGET_NAME__AnalogSerialOutput__ + i, MVW_WIDGET_NAME[i+1] );
		}
		
		// These counts set the offsets used both when encoding pushes and when decoding names.
		// Changing one shifts every later device's numbers.
		DEV1_NB_INPUT = new UShortParameter( DEV1_NB_INPUT__Parameter__, this );
		m_ParameterList.Add( DEV1_NB_INPUT__Parameter__, DEV1_NB_INPUT );
		
		DEV2_NB_INPUT = new UShortParameter( DEV2_NB_INPUT__Parameter__, this );
		m_ParameterList.Add( DEV2_NB_INPUT__Parameter__, DEV2_NB_INPUT );
		
		DEV3_NB_INPUT = new UShortParameter( DEV3_NB_INPUT__Parameter__, this );
		m_ParameterList.Add( DEV3_NB_INPUT__Parameter__, DEV3_NB_INPUT );
		
		DEV4_NB_INPUT = new UShortParameter( DEV4_NB_INPUT__Parameter__, this );
		m_ParameterList.Add( DEV4_NB_INPUT__Parameter__, DEV4_NB_INPUT );
		
		DEV1_NB_IMAGE = new UShortParameter( DEV1_NB_IMAGE__Parameter__, this );
		m_ParameterList.Add( DEV1_NB_IMAGE__Parameter__, DEV1_NB_IMAGE );
		
		DEV2_NB_IMAGE = new UShortParameter( DEV2_NB_IMAGE__Parameter__, this );
		m_ParameterList.Add( DEV2_NB_IMAGE__Parameter__, DEV2_NB_IMAGE );
		
		DEV3_NB_IMAGE = new UShortParameter( DEV3_NB_IMAGE__Parameter__, this );
		m_ParameterList.Add( DEV3_NB_IMAGE__Parameter__, DEV3_NB_IMAGE );
		
		DEV4_NB_IMAGE = new UShortParameter( DEV4_NB_IMAGE__Parameter__, this );
		m_ParameterList.Add( DEV4_NB_IMAGE__Parameter__, DEV4_NB_IMAGE );
		
		ENABLE_DEV1_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLE_DEV1_CMD_OnPush_0, false ) );
		ENABLE_DEV2_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLE_DEV2_CMD_OnPush_1, false ) );
		ENABLE_DEV3_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLE_DEV3_CMD_OnPush_2, false ) );
		ENABLE_DEV4_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLE_DEV4_CMD_OnPush_3, false ) );
		// Each handler is shared by all the slots of its array and tells them apart by the last
		// modified index.
		for( uint i = 0; i < 16; i++ )
			SHARED_INPUT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SHARED_INPUT_CMD_OnPush_4, false ) );
			
		for( uint i = 0; i < 64; i++ )
			DEV1_INPUT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DEV1_INPUT_CMD_OnPush_5, false ) );
			
		for( uint i = 0; i < 64; i++ )
			DEV2_INPUT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DEV2_INPUT_CMD_OnPush_6, false ) );
			
		for( uint i = 0; i < 64; i++ )
			DEV3_INPUT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DEV3_INPUT_CMD_OnPush_7, false ) );
			
		for( uint i = 0; i < 64; i++ )
			DEV4_INPUT_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DEV4_INPUT_CMD_OnPush_8, false ) );
			
		for( uint i = 0; i < 10; i++ )
			SHARED_IMAGES_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SHARED_IMAGES_CMD_OnPush_9, false ) );
			
		for( uint i = 0; i < 48; i++ )
			DEV1_IMAGES_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DEV1_IMAGES_CMD_OnPush_10, false ) );
			
		for( uint i = 0; i < 48; i++ )
			DEV2_IMAGES_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DEV2_IMAGES_CMD_OnPush_11, false ) );
			
		for( uint i = 0; i < 48; i++ )
			DEV3_IMAGES_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DEV3_IMAGES_CMD_OnPush_12, false ) );
			
		for( uint i = 0; i < 48; i++ )
			DEV4_IMAGES_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DEV4_IMAGES_CMD_OnPush_13, false ) );
			
		// NOSOURCE and COLOR are single inputs, so their handlers never read an array index.
		NOSOURCE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( NOSOURCE_CMD_OnPush_14, false ) );
		COLOR_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( COLOR_CMD_OnPush_15, false ) );
		for( uint i = 0; i < 24; i++ )
			SCREEN_PRG_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SCREEN_PRG_CMD_OnPush_16, false ) );
			
		for( uint i = 0; i < 4; i++ )
			TIMER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( TIMER_CMD_OnPush_17, false ) );
			
		for( uint i = 0; i < 24; i++ )
			SCREEN_PRV_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SCREEN_PRV_CMD_OnPush_18, false ) );
			
		for( uint i = 0; i < 1; i++ )
			AUX_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( AUX_CMD_OnPush_19, false ) );
			
		for( uint i = 0; i < 10; i++ )
			SCREEN1_LAYERSRC_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SCREEN1_LAYERSRC_CMD_OnPush_20, false ) );
			
		for( uint i = 0; i < 10; i++ )
			SCREEN2_LAYERSRC_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( SCREEN2_LAYERSRC_CMD_OnPush_21, false ) );
			
		for( uint i = 0; i < 2; i++ )
			AUX1_LAYERSRC_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( AUX1_LAYERSRC_CMD_OnPush_22, false ) );
			
		for( uint i = 0; i < 64; i++ )
			MVW_WIDGETSRC_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MVW_WIDGETSRC_CMD_OnPush_23, false ) );
			
		// Analog change events fire on every new value from the real feedback, so names refresh
		// each time the switcher reports a change.
		for( uint i = 0; i < 10; i++ )
			SCREEN1_LAYERSRC_REALFB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SCREEN1_LAYERSRC_REALFB_OnChange_24, false ) );
			
		for( uint i = 0; i < 10; i++ )
			SCREEN2_LAYERSRC_REALFB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( SCREEN2_LAYERSRC_REALFB_OnChange_25, false ) );
			
		for( uint i = 0; i < 2; i++ )
			AUX1_LAYERSRC_REALFB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( AUX1_LAYERSRC_REALFB_OnChange_26, false ) );
			
		for( uint i = 0; i < 64; i++ )
			MVW_WIDGET_REALFB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( MVW_WIDGET_REALFB_OnChange_27, false ) );
			
		// Builds the attribute list for the NVRAM structure, which has no fields, before the
		// structure is handed to the base class.
		_SplusNVRAM.PopulateCustomAttributeList( true );
		
		NVRAM = _SplusNVRAM;
		
	}
	
	/// <summary>
	/// Nothing is set up on this hook.
	/// </summary>
	public override void LogosSimplSharpInitialize()
	{
		
		
	}
	
	/// <summary>
	/// Passes the instance name, reference ID and string encoding straight to SplusObject. All
	/// joins are built later, in LogosSplusInitialize.
	/// </summary>
	public UserModuleClass_DEVICESOURCESELECTION ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
	/// <summary>
	/// Returns 1 for null and 0 for anything else, as an integer rather than a bool.
	/// </summary>
	public int IsNull(object obj) {	if (obj == null) return 1; return 0; }
	
	/// <summary>
	/// The NVRAM structure declares no fields of its own. LASTSOURCE is an ordinary instance field
	/// and is not held in it.
	/// </summary>
	[SplusStructAttribute(-1, true, false)]
	public class SplusNVRAM : SplusStructureBase
	{
	
		public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
		
	}
	
	/// <summary>
	/// Wraps CEvent so that Reset, Set and Wait report 1 or 0 instead of a bool.
	/// </summary>
	public class __CEvent__ : CEvent
	{
		public __CEvent__() : base() {}
		public void Close() { base.Close(); }
		public int Reset() { return base.Reset() ? 1 : 0; }
		public int Set() { return base.Set() ? 1 : 0; }
		/// <summary>
		/// Returns 1 when the base wait returns true within timeOutInMs, otherwise 0.
		/// </summary>
		public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
	}
		/// <summary>
		/// Wraps CMutex the same way, so WaitForMutex reports 1 or 0 instead of a bool.
		/// </summary>
		public class __CMutex__ : CMutex
	{
		public __CMutex__() : base() {}
		public void Close() { base.Close(); }
		public void ReleaseMutex() { base.ReleaseMutex(); }
		public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
	}
}
}
