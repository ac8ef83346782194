/*
 * Turns panel joins into JSON "replace" commands and "get" requests for one named multiviewer
 * output, and turns the device's replies back into feedback joins. Command handlers check the
 * enable feedback, build a path that contains MULTIVIEWERNAME, and pass the text to SENDTODEVICE.
 * Replies are routed through the templates that FunctionMain registers on one CallbackRegister.
 * Refreshing is a chain: REFRESHINFOSFN asks for the status object, STATUSCALLBACK schedules a
 * wait, RETRIEVEMONITORINGDATA sends the full poll, and some per-item callbacks send follow-up
 * requests. Widget joins are 1-based while device widget items are 0-based, and preset numbers are
 * 1-based on both sides.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using libAnalogway;
using libAnalogway.parser;

namespace UserModule_LIVEPREMIER_MULTIVIEWER_V5_0
{

/// <summary>
/// Drives one multiviewer output, named by the MULTIVIEWERNAME parameter, through the shared
/// AnalogwayInterface connection. Commands go out as JSON "replace" operations on device object
/// paths. Replies come back through the parser callbacks that FunctionMain registers, and those
/// callbacks write the feedback outputs.
/// </summary>
public class UserModuleClass_LIVEPREMIER_MULTIVIEWER_V5_0 : SplusObject
{
    /// <summary>
    /// Because the field is static, one lock object is shared by every instance of this module
    /// class in the program, not one per multiviewer.
    /// </summary>
    static CCriticalSection g_criticalSection = new CCriticalSection();
    /// <summary>
    /// LogosSplusInitialize binds this input to REFRESHINFOS_OnPush_0 for the push edge only, so
    /// releasing the input does nothing.
    /// </summary>
    DigitalInput REFRESHINFOS;
    /// <summary>
    /// The join constants pack each 64-wide array right after the previous one: 1..64, 65..128 and
    /// 129..192. Changing an array size means shifting every later constant by the same amount.
    /// </summary>
    const uint REFRESHINFOS__DigitalInput__ = 0;
    /// <summary>
    /// There is one push input per widget. All 64 elements share ENABLEWIDGET_CMD_OnPush_1, which
    /// tells them apart only through the modified array index.
    /// </summary>
    InOutArray<DigitalInput> ENABLEWIDGET_CMD;
    const uint ENABLEWIDGET_CMD__DigitalInput__ = 1;
    /// <summary>
    /// These inputs work the same way as ENABLEWIDGET_CMD, but they send value false through
    /// DISABLEWIDGET_CMD_OnPush_2.
    /// </summary>
    InOutArray<DigitalInput> DISABLEWIDGET_CMD;
    const uint DISABLEWIDGET_CMD__DigitalInput__ = 65;
    /// <summary>
    /// Each element flips its widget according to the matching WIDGETENABLED_FB element, so it
    /// depends on that feedback having been received.
    /// </summary>
    InOutArray<DigitalInput> TOGGLEENABLEWIDGET_CMD;
    const uint TOGGLEENABLEWIDGET_CMD__DigitalInput__ = 129;
    /// <summary>
    /// This input carries a preset number. Only 1..50 is accepted, and any other value, including
    /// 0, produces a warning and sends nothing.
    /// </summary>
    AnalogInput RECALLPRESET_CMD;
    const uint RECALLPRESET_CMD__AnalogSerialInput__ = 0;
    /// <summary>
    /// Each element holds a numeric source code in the same encoding that WIDGETSOURCE_FB reports,
    /// so a panel can feed a feedback value straight back as a command.
    /// </summary>
    InOutArray<AnalogInput> WIDGETSOURCE_CMD;
    const uint WIDGETSOURCE_CMD__AnalogSerialInput__ = 1;
    /// <summary>
    /// Each element holds a widget's vertical position, which is sent unchanged as the device's
    /// posV property for that widget.
    /// </summary>
    InOutArray<AnalogInput> WIDGETTOP_CMD;
    const uint WIDGETTOP_CMD__AnalogSerialInput__ = 65;
    InOutArray<AnalogInput> WIDGETLEFT_CMD;
    const uint WIDGETLEFT_CMD__AnalogSerialInput__ = 129;
    InOutArray<AnalogInput> WIDGETWIDTH_CMD;
    const uint WIDGETWIDTH_CMD__AnalogSerialInput__ = 193;
    InOutArray<AnalogInput> WIDGETHEIGHT_CMD;
    const uint WIDGETHEIGHT_CMD__AnalogSerialInput__ = 257;
    /// <summary>
    /// Only GLOBALCALLBACK writes this output, from the scope reply that RETRIEVEMONITORINGDATA
    /// requests.
    /// </summary>
    DigitalOutput IS_GLOBAL_FB;
    const uint IS_GLOBAL_FB__DigitalOutput__ = 0;
    DigitalOutput BUSY;
    const uint BUSY__DigitalOutput__ = 1;
    /// <summary>
    /// Both the whole status object reply and the single isAvailable reply write this output, so
    /// whichever arrives last sets the value.
    /// </summary>
    DigitalOutput AVAILABLE_FB;
    const uint AVAILABLE_FB__DigitalOutput__ = 2;
    /// <summary>
    /// Every command handler and RETRIEVEMONITORINGDATA check this output first. Only
    /// STATUSCALLBACK and ENABLECALLBACK write it, so its value always comes from the device.
    /// </summary>
    DigitalOutput ENABLED_FB;
    const uint ENABLED_FB__DigitalOutput__ = 3;
    /// <summary>
    /// Both STATUSCALLBACK and VALIDCALLBACK write this output, each from the isValid value in its
    /// own reply.
    /// </summary>
    DigitalOutput VALIDOUTPUT_FB;
    const uint VALIDOUTPUT_FB__DigitalOutput__ = 4;
    /// <summary>
    /// Each element holds one widget's enable flag, at 1..64 for device items 0..63. The source,
    /// position and size command handlers refuse a widget whose flag is low.
    /// </summary>
    InOutArray<DigitalOutput> WIDGETENABLED_FB;
    const uint WIDGETENABLED_FB__DigitalOutput__ = 5;
    /// <summary>
    /// Each element holds one preset's validity, at 1..50 for bank items 1..50. It is refreshed by
    /// PRESETVALIDCALLBACK during each full poll.
    /// </summary>
    InOutArray<DigitalOutput> PRESETAVAILABLE_FB;
    /// <summary>
    /// PRESETAVAILABLE_FB starts at 69 because WIDGETENABLED_FB takes the 64 joins from 5 to 68.
    /// </summary>
    const uint PRESETAVAILABLE_FB__DigitalOutput__ = 69;
    /// <summary>
    /// This output holds the multiviewer output width. STATUSCALLBACK keeps the low 16 bits of
    /// sizeH, and WIDTHCALLBACK casts the parsed number to ushort.
    /// </summary>
    AnalogOutput WIDTH_FB;
    const uint WIDTH_FB__AnalogSerialOutput__ = 0;
    AnalogOutput HEIGHT_FB;
    const uint HEIGHT_FB__AnalogSerialOutput__ = 1;
    /// <summary>
    /// Only LASTPRESETCALLBACK writes this output, using the slot number taken from the xRequest
    /// reply path.
    /// </summary>
    AnalogOutput LASTPRESETCALLED_FB;
    const uint LASTPRESETCALLED_FB__AnalogSerialOutput__ = 2;
    /// <summary>
    /// Each element holds the numeric code produced by GETSOURCEINTFROMSTRING, not the source name.
    /// For example, a widget showing "PREVIEW_S2" reports 502.
    /// </summary>
    InOutArray<AnalogOutput> WIDGETSOURCE_FB;
    const uint WIDGETSOURCE_FB__AnalogSerialOutput__ = 3;
    InOutArray<AnalogOutput> WIDGETTOP_FB;
    const uint WIDGETTOP_FB__AnalogSerialOutput__ = 67;
    InOutArray<AnalogOutput> WIDGETLEFT_FB;
    const uint WIDGETLEFT_FB__AnalogSerialOutput__ = 131;
    InOutArray<AnalogOutput> WIDGETWIDTH_FB;
    const uint WIDGETWIDTH_FB__AnalogSerialOutput__ = 195;
    InOutArray<AnalogOutput> WIDGETHEIGHT_FB;
    const uint WIDGETHEIGHT_FB__AnalogSerialOutput__ = 259;
    /// <summary>
    /// This array has one element, so anything written to the multiviewer label goes to element 1.
    /// </summary>
    InOutArray<StringOutput> LABEL_FB;
    /// <summary>
    /// LABEL_FB takes join 323 only. PRESETLABEL_FB takes 324..373 for its 50 presets, which puts
    /// ERROR_TXT at 374.
    /// </summary>
    const uint LABEL_FB__AnalogSerialOutput__ = 323;
    /// <summary>
    /// Element n holds the label of bank preset n. PRESETLABELCALLBACK writes an element only when
    /// a label reply for that preset arrives.
    /// </summary>
    InOutArray<StringOutput> PRESETLABEL_FB;
    const uint PRESETLABEL_FB__AnalogSerialOutput__ = 324;
    InOutArray<StringOutput> ERROR_TXT;
    const uint ERROR_TXT__AnalogSerialOutput__ = 374;
    /// <summary>
    /// This text is inserted unchanged into every command, request and parser template path.
    /// Replies reach this module only when their path contains the same text.
    /// </summary>
    StringParameter MULTIVIEWERNAME;
    const uint MULTIVIEWERNAME__Parameter__ = 10;
    /// <summary>
    /// Holds the count from the last widgetQtyUsed reply. None of the loops shown read it: they
    /// always walk all 64 widget slots.
    /// </summary>
    ushort WIDGETCOUNT = 0;
    /// <summary>
    /// This is the delegate that links the wait created in STATUSCALLBACK to the full poll in
    /// RETRIEVEMONITORINGDATA.
    /// </summary>
    WaitFunction __SPLS_TMPVAR__WAITLABEL_18___Callback;
    /// <summary>
    /// The NVRAM structure has no members. LogosSplusInitialize creates it and hands it to the base
    /// class through NVRAM.
    /// </summary>
    SplusNVRAM _SplusNVRAM;
    /// <summary>
    /// A rising edge requests the whole multiviewer status object. The reply lands in
    /// STATUSCALLBACK, which then schedules the full widget and preset poll.
    /// </summary>
    object REFRESHINFOS_OnPush_0(Object __EventInfo__)
    {
        // The handler wrapper passes the event as an object. It must be cast to SignalEventArgs
        // before a context can be started from it.
        SignalEventArgs Arguments = (SignalEventArgs)__EventInfo__;
        try
        {
            // This execution context is passed to every helper the handler calls, so it has to
            // exist before REFRESHINFOSFN runs.
            SplusExecutionContext __context__ = SplusThreadStartCode(Arguments);
            __context__.SourceCodeLine = 406;
            // This only sends the status object request. All other feedback arrives later, when
            // replies come in on the callback threads.
            REFRESHINFOSFN( __context__ ) ;
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( Arguments); }
        // The handler returns the module object on every path, and that value carries no result.
        return this;
        
    }
    
    /// <summary>
    /// Turns one widget on. The pressed input's 1-based position becomes the device's 0-based
    /// widget index, so input 1 addresses widget item 0.
    /// </summary>
    object ENABLEWIDGET_CMD_OnPush_1(Object __EventInfo__)
    {
        SignalEventArgs Arguments = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(Arguments);
            // LASTINDEX holds up to 5 characters, and the widget index text it receives has at
            // most two digits.
            CrestronString LASTINDEX;
            LASTINDEX  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 5, this );
            
            CrestronString ERROSTR;
            // ERROSTR and CMDSTR each hold 256 characters. The fixed JSON text of a command takes
            // more than 100 of them, so the rest is the space left for the multiviewer name.
            ERROSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString CMDSTR;
            CMDSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            // Nothing is sent while the multiviewer itself reports disabled; only a warning is
            // logged. ENABLED_FB is written only by device replies, so before the first reply
            // every command is refused.
            __context__.SourceCodeLine = 413;
            if ( Functions.TestForTrue  ( ( Functions.Not( ENABLED_FB .Value ))  ) ) 
                { 
                __context__.SourceCodeLine = 415;
                // MakeString puts the name in place of {0}. With a name of MV1 the text becomes
                // "Multiviewer MV1 is not enabled".
                MakeString ( ERROSTR , "Multiviewer {0} is not enabled", MULTIVIEWERNAME ) ; 
                __context__.SourceCodeLine = 416;
                // WARN adds its prefix and passes the result to both displayMessage and Trace. The
                // empty second argument leaves only ERROSTR after the "-WARN:" tag.
                WARN (  __context__ , ERROSTR, "" ) ; 
                __context__.SourceCodeLine = 417;
                // Returning inside the try block still runs ObjectFinallyHandler, so an early exit
                // ends the event the same way a normal one does.
                return this;
                }
            
            // GetLastModifiedArrayIndex is 1-based and the device's @items list is 0-based. For
            // example, ENABLEWIDGET_CMD[3] becomes "2". The string is capped at 5 characters,
            // which is enough for any index up to 63.
            __context__.SourceCodeLine = 419;
            LASTINDEX  .UpdateValue ( Functions.ItoA (  (int) ( Functions.GetLastModifiedArrayIndex( Arguments ) - 1 )  )  ) ; 
            __context__.SourceCodeLine = 420;
            // With MULTIVIEWERNAME MV1 and input 3 pressed, the result is
            // {"op":"replace","path":"DeviceObject/$monitoring/@items/MV1/layout/$widget/@items/2/control/@props/enable","value":true}.
            CMDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + LASTINDEX + "/control/@props/enable\",\"value\":true}"  ) ; 
            __context__.SourceCodeLine = 421;
            // The send does not wait for a reply. WIDGETENABLED_FB changes only when a status
            // isEnabled reply comes back through WIDGETENABLEDCALLBACK or WIDGETSTATUSCALLBACK.
            SENDTODEVICE (  __context__ , CMDSTR  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( Arguments); }
        return this;
        
    }
    
    /// <summary>
    /// Mirror of ENABLEWIDGET_CMD_OnPush_1 that sends value false. It uses the same 1-based to
    /// 0-based index shift.
    /// </summary>
    object DISABLEWIDGET_CMD_OnPush_2(Object __EventInfo__)
    {
        SignalEventArgs Arguments = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(Arguments);
            CrestronString LASTINDEX;
            LASTINDEX  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 5, this );
            
            CrestronString ERROSTR;
            ERROSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString CMDSTR;
            CMDSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 428;
            // The same enable guard as ENABLEWIDGET_CMD_OnPush_1 applies: if ENABLED_FB is low,
            // the handler logs a warning and sends nothing.
            if ( Functions.TestForTrue  ( ( Functions.Not( ENABLED_FB .Value ))  ) ) 
                { 
                __context__.SourceCodeLine = 430;
                MakeString ( ERROSTR , "Multiviewer {0} is not enabled", MULTIVIEWERNAME ) ; 
                __context__.SourceCodeLine = 431;
                WARN (  __context__ , ERROSTR, "" ) ; 
                __context__.SourceCodeLine = 432;
                return this;
                }
            
            __context__.SourceCodeLine = 434;
            // Input 1 becomes "0" and input 64 becomes "63", so the device index always stays one
            // below the pressed join.
            LASTINDEX  .UpdateValue ( Functions.ItoA (  (int) ( Functions.GetLastModifiedArrayIndex( Arguments ) - 1 )  )  ) ; 
            __context__.SourceCodeLine = 435;
            // For input 3 and name MV1, this writes false to the enable property of widget item 2.
            // It is the only difference from the enable handler.
            CMDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + LASTINDEX + "/control/@props/enable\",\"value\":false}"  ) ; 
            __context__.SourceCodeLine = 436;
            // WIDGETWIDTH_FB is zeroed later by WIDGETENABLEDCALLBACK when the device confirms the
            // widget is off, not here.
            SENDTODEVICE (  __context__ , CMDSTR  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( Arguments); }
        return this;
        
    }
    
    /// <summary>
    /// Toggles one widget by reading the current WIDGETENABLED_FB instead of any state kept here.
    /// The result is only as fresh as the last isEnabled reply for that widget.
    /// </summary>
    object TOGGLEENABLEWIDGET_CMD_OnPush_3(Object __EventInfo__)
    {
        SignalEventArgs Arguments = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(Arguments);
            CrestronString LASTINDEX;
            LASTINDEX  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 5, this );
            
            CrestronString ERROSTR;
            ERROSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString CMDSTR;
            CMDSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 443;
            if ( Functions.TestForTrue  ( ( Functions.Not( ENABLED_FB .Value ))  ) ) 
                { 
                __context__.SourceCodeLine = 445;
                MakeString ( ERROSTR , "Multiviewer {0} is not enabled", MULTIVIEWERNAME ) ; 
                __context__.SourceCodeLine = 446;
                WARN (  __context__ , ERROSTR, "" ) ; 
                __context__.SourceCodeLine = 447;
                return this;
                }
            
            __context__.SourceCodeLine = 449;
            // LASTINDEX is built before the current state is read, so both branches below share
            // the same path index.
            LASTINDEX  .UpdateValue ( Functions.ItoA (  (int) ( Functions.GetLastModifiedArrayIndex( Arguments ) - 1 )  )  ) ; 
            // The feedback array is indexed 1-based, so it uses the raw modified index, while the
            // path uses LASTINDEX, which is that index minus one.
            __context__.SourceCodeLine = 450;
            if ( Functions.TestForTrue  ( ( WIDGETENABLED_FB[ Functions.GetLastModifiedArrayIndex( Arguments ) ] .Value)  ) ) 
                {
                __context__.SourceCodeLine = 451;
                // The feedback says the widget is on, so this branch sends false to turn it off.
                CMDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + LASTINDEX + "/control/@props/enable\",\"value\":false}"  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 453;
                // The feedback says the widget is off, or no reply has arrived yet, so this branch
                // sends true.
                CMDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + LASTINDEX + "/control/@props/enable\",\"value\":true}"  ) ; 
                }
            
            __context__.SourceCodeLine = 454;
            // A second press before the device replies reads the same unchanged feedback and sends
            // the same value again, rather than flipping back.
            SENDTODEVICE (  __context__ , CMDSTR  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( Arguments); }
        return this;
        
    }
    
    /// <summary>
    /// Sets one widget's source from a numeric code. GETSOURCESTRFROMINTEGER turns the code into
    /// the device's source name, so 603 is sent as "PROGRAM_S3".
    /// </summary>
    object WIDGETSOURCE_CMD_OnChange_4(Object __EventInfo__)
    {
        SignalEventArgs Arguments = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(Arguments);
            // IDX is a ushort. GetLastModifiedArrayIndex returns 1..64 for this 64-element array,
            // so the value fits.
            ushort IDX = 0;
            
            CrestronString ERROSTR;
            ERROSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString CMDSTR;
            CMDSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            // IDX stays 1-based so it can index the feedback arrays directly. Only the path text
            // subtracts one.
            __context__.SourceCodeLine = 461;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( Arguments ) ) ; 
            // The command is refused unless both the multiviewer and this particular widget report
            // enabled. This means a source cannot be set on a widget that is currently off.
            __context__.SourceCodeLine = 462;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.Not( ENABLED_FB .Value )) || Functions.TestForTrue( Functions.Not( WIDGETENABLED_FB[ IDX ] .Value ))) )  ) ) 
                { 
                __context__.SourceCodeLine = 464;
                // {0:d} formats IDX as a decimal number, so the warning names the 1-based join
                // slot, not the device's item index.
                MakeString ( ERROSTR , "Multiviewer widget {0:d} is not enabled or is not available", IDX ) ; 
                __context__.SourceCodeLine = 465;
                WARN (  __context__ , ERROSTR, "" ) ; 
                __context__.SourceCodeLine = 466;
                return this;
                }
            
            // Zero encodes to "NONE", so driving the input to 0 clears the widget's source.
            __context__.SourceCodeLine = 468;
            // For slot 4 set to 502 with name MV1, the path ends in @items/3/control/@props/source
            // and the value is "PREVIEW_S2", written as a JSON string.
            CMDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( (IDX - 1) )  ) + "/control/@props/source\",\"value\":\"" + GETSOURCESTRFROMINTEGER (  __context__ , (ushort)( WIDGETSOURCE_CMD[ IDX ] .UshortValue )) + "\"}"  ) ; 
            __context__.SourceCodeLine = 469;
            // WIDGETSOURCE_FB is updated only from a later source reply, so a value the device
            // rejects never reaches the feedback.
            SENDTODEVICE (  __context__ , CMDSTR  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( Arguments); }
        return this;
        
    }
    
    /// <summary>
    /// Writes the widget's vertical position (posV) from WIDGETTOP_CMD. It uses the same enable
    /// guard and the same 1-based to 0-based index rule as the source handler.
    /// </summary>
    object WIDGETTOP_CMD_OnChange_5(Object __EventInfo__)
    {
        SignalEventArgs Arguments = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(Arguments);
            ushort IDX = 0;
            
            CrestronString ERROSTR;
            ERROSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString CMDSTR;
            CMDSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 476;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( Arguments ) ) ; 
            __context__.SourceCodeLine = 477;
            // The source handler's guard applies here too: both the multiviewer flag and
            // WIDGETENABLED_FB for this slot must be high.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.Not( ENABLED_FB .Value )) || Functions.TestForTrue( Functions.Not( WIDGETENABLED_FB[ IDX ] .Value ))) )  ) ) 
                { 
                __context__.SourceCodeLine = 479;
                // For slot 7, the warning reads "Multiviewer widget 7 is not enabled or is not
                // available".
                MakeString ( ERROSTR , "Multiviewer widget {0:d} is not enabled or is not available", IDX ) ; 
                __context__.SourceCodeLine = 480;
                WARN (  __context__ , ERROSTR, "" ) ; 
                __context__.SourceCodeLine = 481;
                return this;
                }
            
            // The value goes out as a bare JSON number. The ushort input limits it to 0..65535,
            // and there is no further range check here.
            __context__.SourceCodeLine = 483;
            CMDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( (IDX - 1) )  ) + "/control/@props/posV\",\"value\":" + Functions.ItoA( (int)( WIDGETTOP_CMD[ IDX ] .UshortValue ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 484;
            // The posV reply is handled by WIDGETTOPCALLBACK, which writes WIDGETTOP_FB at the
            // same 1-based slot.
            SENDTODEVICE (  __context__ , CMDSTR  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( Arguments); }
        return this;
        
    }
    
    /// <summary>
    /// Writes the horizontal position (posH) from WIDGETLEFT_CMD, with the same guard and index
    /// rule.
    /// </summary>
    object WIDGETLEFT_CMD_OnChange_6(Object __EventInfo__)
    {
        SignalEventArgs Arguments = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(Arguments);
            ushort IDX = 0;
            
            CrestronString ERROSTR;
            ERROSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString CMDSTR;
            CMDSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 491;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( Arguments ) ) ; 
            __context__.SourceCodeLine = 492;
            // This guard works the same way as the guards in the other geometry handlers.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.Not( ENABLED_FB .Value )) || Functions.TestForTrue( Functions.Not( WIDGETENABLED_FB[ IDX ] .Value ))) )  ) ) 
                { 
                __context__.SourceCodeLine = 494;
                MakeString ( ERROSTR , "Multiviewer widget {0:d} is not enabled or is not available", IDX ) ; 
                __context__.SourceCodeLine = 495;
                WARN (  __context__ , ERROSTR, "" ) ; 
                __context__.SourceCodeLine = 496;
                return this;
                }
            
            __context__.SourceCodeLine = 498;
            // With WIDGETLEFT_CMD[2] at 120, the command writes posH 120 on device widget item 1.
            CMDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( (IDX - 1) )  ) + "/control/@props/posH\",\"value\":" + Functions.ItoA( (int)( WIDGETLEFT_CMD[ IDX ] .UshortValue ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 499;
            // The matching feedback comes back through the posH template into WIDGETLEFTCALLBACK.
            SENDTODEVICE (  __context__ , CMDSTR  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( Arguments); }
        return this;
        
    }
    
    /// <summary>
    /// Writes the widget's horizontal size (sizeH) from WIDGETWIDTH_CMD, with the same guard and
    /// index rule.
    /// </summary>
    object WIDGETWIDTH_CMD_OnChange_7(Object __EventInfo__)
    {
        SignalEventArgs Arguments = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(Arguments);
            ushort IDX = 0;
            
            CrestronString ERROSTR;
            ERROSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString CMDSTR;
            CMDSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 506;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( Arguments ) ) ; 
            __context__.SourceCodeLine = 507;
            // The guard has one more effect for width: WIDGETWIDTH_FB is zeroed when a widget
            // turns off, so a disabled widget shows width 0 and cannot be resized here.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.Not( ENABLED_FB .Value )) || Functions.TestForTrue( Functions.Not( WIDGETENABLED_FB[ IDX ] .Value ))) )  ) ) 
                { 
                __context__.SourceCodeLine = 509;
                MakeString ( ERROSTR , "Multiviewer widget {0:d} is not enabled or is not available", IDX ) ; 
                __context__.SourceCodeLine = 510;
                WARN (  __context__ , ERROSTR, "" ) ; 
                __context__.SourceCodeLine = 511;
                return this;
                }
            
            __context__.SourceCodeLine = 513;
            // With WIDGETWIDTH_CMD[1] at 960, the command writes sizeH 960 on device widget item
            // 0.
            CMDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( (IDX - 1) )  ) + "/control/@props/sizeH\",\"value\":" + Functions.ItoA( (int)( WIDGETWIDTH_CMD[ IDX ] .UshortValue ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 514;
            // The echoed width is stored only while the widget's enable feedback is high, because
            // of the check in WIDGETWIDTHCALLBACK.
            SENDTODEVICE (  __context__ , CMDSTR  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( Arguments); }
        return this;
        
    }
    
    /// <summary>
    /// Writes the widget's vertical size (sizeV) from WIDGETHEIGHT_CMD, with the same guard and
    /// index rule.
    /// </summary>
    object WIDGETHEIGHT_CMD_OnChange_8(Object __EventInfo__)
    {
        SignalEventArgs Arguments = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(Arguments);
            ushort IDX = 0;
            
            CrestronString ERROSTR;
            ERROSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString CMDSTR;
            CMDSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 521;
            IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( Arguments ) ) ; 
            __context__.SourceCodeLine = 522;
            // This guard works the same way as the guard in the width handler.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.Not( ENABLED_FB .Value )) || Functions.TestForTrue( Functions.Not( WIDGETENABLED_FB[ IDX ] .Value ))) )  ) ) 
                { 
                __context__.SourceCodeLine = 524;
                MakeString ( ERROSTR , "Multiviewer widget {0:d} is not enabled or is not available", IDX ) ; 
                __context__.SourceCodeLine = 525;
                WARN (  __context__ , ERROSTR, "" ) ; 
                __context__.SourceCodeLine = 526;
                return this;
                }
            
            __context__.SourceCodeLine = 528;
            // With WIDGETHEIGHT_CMD[64] at 540, the command writes sizeV 540 on device widget item
            // 63.
            CMDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( (IDX - 1) )  ) + "/control/@props/sizeV\",\"value\":" + Functions.ItoA( (int)( WIDGETHEIGHT_CMD[ IDX ] .UshortValue ) ) + "}"  ) ; 
            __context__.SourceCodeLine = 529;
            // Height feedback arrives through WIDGETHEIGHTCALLBACK, which writes whatever the
            // reply holds, with no enable check.
            SENDTODEVICE (  __context__ , CMDSTR  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( Arguments); }
        return this;
        
    }
    
    /// <summary>
    /// Recalls a stored layout. Preset numbers are 1-based on both sides, so no offset is applied.
    /// Preset 5 loads slot item 5 and checks PRESETAVAILABLE_FB[5].
    /// </summary>
    object RECALLPRESET_CMD_OnChange_9(Object __EventInfo__)
    {
        SignalEventArgs Arguments = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(Arguments);
            CrestronString ERROSTR;
            ERROSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            CrestronString CMDSTR;
            CMDSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            
            __context__.SourceCodeLine = 535;
            // The multiviewer must be enabled before any preset is recalled, so this check runs
            // before the preset range is tested.
            if ( Functions.TestForTrue  ( ( Functions.Not( ENABLED_FB .Value ))  ) ) 
                { 
                __context__.SourceCodeLine = 537;
                // This warning puts "The" in front and names the multiviewer, while the widget
                // handlers' warnings give the slot number instead.
                MakeString ( ERROSTR , "The multiviewer {0} is not enabled", MULTIVIEWERNAME ) ; 
                __context__.SourceCodeLine = 538;
                WARN (  __context__ , ERROSTR, "" ) ; 
                __context__.SourceCodeLine = 539;
                return this;
                }
            
            // Values of 0 or above 50 are rejected before PRESETAVAILABLE_FB is indexed, because
            // the array holds entries 1 to 50. Only presets whose last isValid reply was true can be
            // recalled.
            __context__.SourceCodeLine = 541;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.BoolToInt ( RECALLPRESET_CMD  .UshortValue > 50 )) || Functions.TestForTrue( Functions.BoolToInt ( RECALLPRESET_CMD  .UshortValue == 0 )) || Functions.TestForTrue( Functions.Not( PRESETAVAILABLE_FB[ RECALLPRESET_CMD  .UshortValue ] .Value ))) )  ) ) 
                { 
                __context__.SourceCodeLine = 543;
                // With an input of 0, the warning reads "Multiviewer preset 0 is not available",
                // and no request is sent.
                MakeString ( ERROSTR , "Multiviewer preset {0:d} is not available", RECALLPRESET_CMD  .UshortValue ) ; 
                __context__.SourceCodeLine = 544;
                WARN (  __context__ , ERROSTR, "" ) ; 
                __context__.SourceCodeLine = 545;
                return this;
                }
            
            __context__.SourceCodeLine = 547;
            // For preset 5 and name MV1, the path becomes
            // DeviceObject/monitoringBank/control/load/$slot/@items/5/$output/@items/MV1/@props/xRequest
            // and the value true asks for the load.
            CMDSTR  .UpdateValue ( "{\"op\":\"replace\",\"path\":\"DeviceObject/monitoringBank/control/load/$slot/@items/" + Functions.ItoA (  (int) ( RECALLPRESET_CMD  .UshortValue )  ) + "/$output/@items/" + MULTIVIEWERNAME + "/@props/xRequest\", \"value\":true}"  ) ; 
            __context__.SourceCodeLine = 548;
            // LASTPRESETCALLED_FB changes only after the xRequest path comes back as a reply and
            // reaches LASTPRESETCALLBACK.
            SENDTODEVICE (  __context__ , CMDSTR  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( Arguments); }
        return this;
        
    }
    
    /// <summary>
    /// Builds a trace line prefixed with "AnalogwayMultiviewer". The output is bounded by the
    /// 256-character LOGSTRING.
    /// </summary>
    void LOG(SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
    {
        CrestronString LOGSTRING;
        // The formatted line is bounded by LOGSTRING's 256 characters, so longer messages are cut
        // off.
        LOGSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 138;
        // With MSG1 "a" and MSG2 "b", the trace line becomes "AnalogwayMultiviewer: a b".
        MakeString ( LOGSTRING , "{0}: {1} {2}", "AnalogwayMultiviewer", MSG1 , MSG2  ) ; 
        __context__.SourceCodeLine = 139;
        // A carriage return and line feed end each trace line, so consecutive messages show on
        // separate lines.
        Trace( "{0}\x0D\x0A", LOGSTRING ) ; 
        
    }
    
    /// <summary>
    /// Same format as LOG with a WARN tag. It also passes the text to
    /// AnalogwayInterface.displayMessage, so warnings reach the shared interface as well as the
    /// trace.
    /// </summary>
    void WARN(SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
    {
        CrestronString LOGSTRING;
        LOGSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 144;
        // The result has the form "AnalogwayMultiviewer-WARN: <MSG1> <MSG2>". With an empty MSG2
        // it ends in a trailing space.
        MakeString ( LOGSTRING , "{0}-WARN: {1} {2}", "AnalogwayMultiviewer", MSG1 , MSG2  ) ; 
        __context__.SourceCodeLine = 145;
        // displayMessage receives the finished text, and the same text then goes to the trace.
        AnalogwayInterface.displayMessage ( LOGSTRING.ToString() ) ; 
        __context__.SourceCodeLine = 146;
        Trace( "{0}\x0D\x0A", LOGSTRING ) ; 
        
    }
    
    /// <summary>
    /// Same as WARN but tagged ERROR.
    /// </summary>
    void ERR(SplusExecutionContext __context__, CrestronString MSG1 , CrestronString MSG2 )
    {
        CrestronString LOGSTRING;
        LOGSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 151;
        // The text is formatted like WARN's, but with "-ERROR:" after the module tag.
        MakeString ( LOGSTRING , "{0}-ERROR: {1} {2}", "AnalogwayMultiviewer", MSG1 , MSG2  ) ; 
        __context__.SourceCodeLine = 152;
        // As in WARN, the message goes to the shared interface before it goes to the trace.
        AnalogwayInterface.displayMessage ( LOGSTRING.ToString() ) ; 
        __context__.SourceCodeLine = 153;
        Trace( "{0}\x0D\x0A", LOGSTRING ) ; 
        
    }
    
    /// <summary>
    /// Maps a device source name to a single number that fits one analog join. The category adds an
    /// offset to the trailing number: TIMER +1000, "A" names +900, PROGRAM_ +600, PREVIEW_ +500,
    /// STILL_ +300, anything else +0. For example, "PREVIEW_S2" gives 2 + 500 = 502, and "IN_7"
    /// gives 7.
    /// </summary>
    ushort GETSOURCEINTFROMSTRING(SplusExecutionContext __context__, CrestronString TOPARSE )
    {
        // RES stays 0 when the name has no digits, so "NONE" maps to 0, and
        // GETSOURCESTRFROMINTEGER maps 0 back to "NONE".
        ushort RES = 0;
        
        
        __context__.SourceCodeLine = 159;
        // Atoi takes the first run of digits in the string, so the category prefix text does not
        // affect the number.
        RES = (ushort) ( Functions.Atoi( TOPARSE ) ) ; 
        __context__.SourceCodeLine = 160;
        // TIMER is tested first, so a timer name only ever gets the +1000 offset. For example,
        // "TIMER_2" gives 1002.
        if ( Functions.TestForTrue  ( ( Functions.Find( "TIMER" , TOPARSE ))  ) ) 
            {
            __context__.SourceCodeLine = 161;
            RES = (ushort) ( (RES + 1000) ) ; 
            }
        
        else 
            {
            // PROGRAM_ contains the letter A, so the "A" test has to exclude it. Otherwise program
            // sources would get the +900 offset.
            __context__.SourceCodeLine = 162;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue( Functions.Find( "A" , TOPARSE )) && Functions.TestForTrue( Functions.Not( Functions.Find( "PROGRAM_" , TOPARSE ) ))) )  ) ) 
                {
                __context__.SourceCodeLine = 163;
                // Here the name contains an A and is not a program source. For example, "A5" gives
                // 5 + 900 = 905.
                RES = (ushort) ( (RES + 900) ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 164;
                if ( Functions.TestForTrue  ( ( Functions.Find( "PROGRAM_" , TOPARSE ))  ) ) 
                    {
                    __context__.SourceCodeLine = 165;
                    // For example, "PROGRAM_S3" gives 3 + 600 = 603, which GETSOURCESTRFROMINTEGER
                    // turns back into "PROGRAM_S3".
                    RES = (ushort) ( (RES + 600) ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 166;
                    if ( Functions.TestForTrue  ( ( Functions.Find( "PREVIEW_" , TOPARSE ))  ) ) 
                        {
                        __context__.SourceCodeLine = 167;
                        // "PREVIEW_" contains no letter A, so it reaches this test without being
                        // caught by the +900 branch.
                        RES = (ushort) ( (RES + 500) ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 168;
                        if ( Functions.TestForTrue  ( ( Functions.Find( "STILL_" , TOPARSE ))  ) ) 
                            {
                            __context__.SourceCodeLine = 169;
                            // For example, "STILL_4" gives 304. Names that match none of the
                            // tests, such as "IN_7", keep the bare number.
                            RES = (ushort) ( (RES + 300) ) ; 
                            }
                        
                        }
                    
                    }
                
                }
            
            }
        
        __context__.SourceCodeLine = 171;
        // Find and Atoi only look for substrings and the first digits, so a reply value that still
        // has its JSON quotes gives the same code.
        return (ushort)( RES ) ; 
        
    }
    
    /// <summary>
    /// Inverse of GETSOURCEINTFROMSTRING. The checks run from the highest threshold down, so each
    /// range is 301..500 STILL_, 501..600 PREVIEW_S, 601..900 PROGRAM_S, 901..1000 A and 1001 up
    /// TIMER_. For example, 905 gives "A5".
    /// </summary>
    CrestronString GETSOURCESTRFROMINTEGER(SplusExecutionContext __context__, ushort THEVALUE )
    {
        CrestronString RES;
        // A 32-character result leaves ample room for the longest prefix, "PROGRAM_S" at 9
        // characters, plus the number.
        RES  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
        
        
        __context__.SourceCodeLine = 176;
        // The bands are tested from the top down. For example, 1002 gives "TIMER_2" and never
        // reaches the lower tests.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( THEVALUE > 1000 ))  ) ) 
            {
            __context__.SourceCodeLine = 177;
            RES  .UpdateValue ( "TIMER_" + Functions.ItoA (  (int) ( (THEVALUE - 1000) )  )  ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 178;
            // 901..1000 gives "A" plus the remainder. The mapping only inverts while each
            // category's trailing number stays inside its band, which here is 1..100.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( THEVALUE > 900 ))  ) ) 
                {
                __context__.SourceCodeLine = 179;
                RES  .UpdateValue ( "A" + Functions.ItoA (  (int) ( (THEVALUE - 900) )  )  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 180;
                // 601..900 gives PROGRAM_S numbers 1..300. For example, 603 gives "PROGRAM_S3".
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( THEVALUE > 600 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 181;
                    RES  .UpdateValue ( "PROGRAM_S" + Functions.ItoA (  (int) ( (THEVALUE - 600) )  )  ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 182;
                    // 501..600 gives PREVIEW_S numbers 1..100. For example, 502 gives
                    // "PREVIEW_S2".
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( THEVALUE > 500 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 183;
                        RES  .UpdateValue ( "PREVIEW_S" + Functions.ItoA (  (int) ( (THEVALUE - 500) )  )  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 184;
                        // 301..500 gives STILL_ numbers 1..200. For example, 304 gives "STILL_4".
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( THEVALUE > 300 ))  ) ) 
                            {
                            __context__.SourceCodeLine = 185;
                            RES  .UpdateValue ( "STILL_" + Functions.ItoA (  (int) ( (THEVALUE - 300) )  )  ) ; 
                            }
                        
                        else 
                            {
                            // Values 1..300 become plain inputs, so 12 gives "IN_12". Zero becomes
                            // "NONE".
                            __context__.SourceCodeLine = 186;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( THEVALUE > 0 ))  ) ) 
                                {
                                __context__.SourceCodeLine = 187;
                                RES  .UpdateValue ( "IN_" + Functions.ItoA (  (int) ( THEVALUE )  )  ) ; 
                                }
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 189;
                                RES  .UpdateValue ( "NONE"  ) ; 
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
        
        __context__.SourceCodeLine = 190;
        // The returned string becomes the quoted JSON value in WIDGETSOURCE_CMD_OnChange_4.
        return ( RES ) ; 
        
    }
    
    /// <summary>
    /// Every outgoing request goes through here. The Delay after each send spaces out the bursts in
    /// RETRIEVEMONITORINGDATA, which would otherwise queue a couple of hundred requests at once.
    /// </summary>
    void SENDTODEVICE(SplusExecutionContext __context__, CrestronString TOSEND )
    {
        
        // Raw JSON commands and the request text returned by buildGetFunction both pass through
        // here as plain strings.
        AnalogwayInterface.send ( TOSEND.ToString() ) ; 
        __context__.SourceCodeLine = 197;
        // Delay counts in hundredths of a second, so each send adds about 10 ms. A full poll sends
        // 2 + 64 × 3 + 50 = 244 requests, which takes at least about 2.5 seconds.
        Functions.Delay (  (int) ( 1 ) ) ; 
        
    }
    
    /// <summary>
    /// Full poll of one multiviewer. It requests the scope and label, then three requests per
    /// widget for 64 widgets, then the validity of all 50 presets. It only runs while ENABLED_FB is
    /// set, and otherwise logs a warning.
    /// </summary>
    void RETRIEVEMONITORINGDATA(SplusExecutionContext __context__)
    {
        ushort IDX = 0;
        
        // MAXIDX fixes the widget loop at 64 items whatever WIDGETCOUNT holds.
        ushort MAXIDX = 0;
        
        CrestronString GETFN;
        GETFN  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 206;
        // ENABLED_FB is read only once. If it drops while the loops run, the rest of the burst is
        // still sent.
        if ( Functions.TestForTrue  ( ENABLED_FB  .Value)  ) 
            { 
            __context__.SourceCodeLine = 209;
            // The scope reply is matched by the scope template and handled by GLOBALCALLBACK.
            GETFN  .UpdateValue ( "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/status/@props/scope"  ) ; 
            __context__.SourceCodeLine = 210;
            SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( GETFN.ToString() ) ) ; 
            __context__.SourceCodeLine = 212;
            // The label reply goes to LABELCALLBACK, which writes LABEL_FB[1].
            GETFN  .UpdateValue ( "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/control/@props/label"  ) ; 
            __context__.SourceCodeLine = 213;
            SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( GETFN.ToString() ) ) ; 
            __context__.SourceCodeLine = 215;
            // The widget loop uses device indices 0..63, which match feedback slots 1..64 after
            // the +1 in the callbacks.
            MAXIDX = (ushort) ( 63 ) ; 
            __context__.SourceCodeLine = 216;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 0 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)MAXIDX; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // The loop counter is a ushort that steps up from 0, so the loop ends after IDX 63
            // when IDX becomes 64.
            for ( IDX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__1) && (IDX  <= __FN_FOREND_VAL__1) ) : ( (IDX  <= __FN_FORSTART_VAL__1) && (IDX  >= __FN_FOREND_VAL__1) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 218;
                // Each isEnabled reply reaches WIDGETENABLEDCALLBACK. For an enabled widget, that
                // callback sends another status request of its own.
                GETFN  .UpdateValue ( "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( IDX )  ) + "/status/@props/isEnabled"  ) ; 
                __context__.SourceCodeLine = 219;
                SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( GETFN.ToString() ) ) ; 
                __context__.SourceCodeLine = 220;
                // Source replies are turned back into numeric codes by WIDGETSOURCECALLBACK.
                GETFN  .UpdateValue ( "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( IDX )  ) + "/control/@props/source"  ) ; 
                __context__.SourceCodeLine = 221;
                SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( GETFN.ToString() ) ) ; 
                // The whole status object is requested as well as single properties. Its reply is
                // handled by WIDGETSTATUSCALLBACK through the NoRegister template, which fills
                // position and size in one pass.
                __context__.SourceCodeLine = 224;
                GETFN  .UpdateValue ( "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + Functions.ItoA (  (int) ( IDX )  ) + "/status/@props"  ) ; 
                __context__.SourceCodeLine = 225;
                SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( GETFN.ToString() ) ) ; 
                __context__.SourceCodeLine = 216;
                } 
            
            // A short pause separates the widget burst from the preset burst.
            __context__.SourceCodeLine = 227;
            Functions.Delay (  (int) ( 2 ) ) ; 
            __context__.SourceCodeLine = 228;
            // Preset indices run 1..50 with no offset, matching PRESETAVAILABLE_FB and
            // PRESETLABEL_FB directly.
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = (ushort)50; 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            // The same counter is reused and restarts at 1 for the preset loop.
            for ( IDX  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__2) && (IDX  <= __FN_FOREND_VAL__2) ) : ( (IDX  <= __FN_FORSTART_VAL__2) && (IDX  >= __FN_FOREND_VAL__2) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 230;
                // This bank path does not contain MULTIVIEWERNAME, so preset validity is read from
                // the device-wide bank item with that number.
                GETFN  .UpdateValue ( "DeviceObject/monitoringBank/$bank/@items/" + Functions.ItoA (  (int) ( IDX )  ) + "/status/@props/isValid"  ) ; 
                __context__.SourceCodeLine = 231;
                // PRESETVALIDCALLBACK requests the label of each valid preset, which adds up to 50
                // more sends after this loop.
                SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( GETFN.ToString() ) ) ; 
                __context__.SourceCodeLine = 228;
                } 
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 235;
            // With name MV1, the warning reads "AnalogwayMultiviewer-WARN: The following
            // Multiviewer is not available or ready MV1".
            WARN (  __context__ , "The following Multiviewer is not available or ready", MULTIVIEWERNAME ) ; 
            }
        
        
    }
    
    /// <summary>
    /// Requests only the multiviewer's status object. The detailed poll follows once STATUSCALLBACK
    /// has processed the reply.
    /// </summary>
    void REFRESHINFOSFN(SplusExecutionContext __context__)
    {
        CrestronString GETFN;
        GETFN  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 299;
        // The reply to this whole-object path is caught by the status/@props template that
        // FunctionMain adds with addParserTemplateNoRegister, and it is handled by STATUSCALLBACK.
        GETFN  .UpdateValue ( "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/status/@props"  ) ; 
        __context__.SourceCodeLine = 300;
        // This is a get request, so nothing on the device changes.
        SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( GETFN.ToString() ) ) ; 
        
    }
    
    /// <summary>
    /// Handles the whole multiviewer status object. It sets availability, validity, enable state
    /// and output size, then schedules the full poll through a wait rather than running it on the
    /// reply thread.
    /// </summary>
    public void STATUSCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        // A fresh object is built on each call, so no parsed values are carried over from an
        // earlier reply.
        libAnalogway.json.monitoring.MonitoringStatusValue DATA = new libAnalogway.json.monitoring.MonitoringStatusValue();
        try
        {
            // Callbacks run on the thread the shared interface uses to deliver replies, so they
            // start their context from that delegate thread.
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 242;
            // If deserialize throws, none of the later steps run, including CreateWait, and only
            // the finally handler runs.
            DATA . deserialize( RESP . value . ToString() ) ; 
            __context__.SourceCodeLine = 243;
            // uIsAvailable is used as a number, so any nonzero value sets the digital output high.
            AVAILABLE_FB.Value = (uint) ( DATA.value.uIsAvailable ) ; 
            __context__.SourceCodeLine = 244;
            // FindNoCase returns the match position, so any nonzero value means "VALID" appears
            // somewhere in isValid.
            VALIDOUTPUT_FB.Value = (uint) ( Functions.FindNoCase( "VALID" , DATA.value.isValid ) ) ; 
            __context__.SourceCodeLine = 245;
            // ENABLED_FB is written before the wait is scheduled, so RETRIEVEMONITORINGDATA checks
            // the fresh value when the wait fires.
            ENABLED_FB.Value = (uint) ( DATA.value.uIsEnabled ) ; 
            __context__.SourceCodeLine = 246;
            // LowWord keeps only the lower 16 bits, because analog outputs are 16-bit. A size of
            // 70000 would show as 4464.
            WIDTH_FB.Value = (ushort) ( Functions.LowWord( (uint)( DATA.value.sizeH) ) ) ; 
            __context__.SourceCodeLine = 247;
            // Height uses the same 16-bit truncation as width.
            HEIGHT_FB.Value = (ushort) ( Functions.LowWord( (uint)( DATA.value.sizeV) ) ) ; 
            // The wait is 10 S+ ticks, which is 100 ms. Each status reply starts it, and the
            // callback runs RETRIEVEMONITORINGDATA.
            __context__.SourceCodeLine = 249;
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_18__" , 10 , __SPLS_TMPVAR__WAITLABEL_18___Callback ) ;
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// Runs the full poll once per scheduled wait. It removes its own wait from the list before
    /// starting, so the next status reply can schedule another.
    /// </summary>
    public  void __SPLS_TMPVAR__WAITLABEL_18___CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            // Removing the wait first means a status reply that arrives during the long poll can
            // schedule another one.
            __LocalWait__.RemoveFromList();
            
            __context__.SourceCodeLine = 251;
            // The whole poll runs on the wait's thread, including every Delay between sends.
            RETRIEVEMONITORINGDATA ( __context__ ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
    /// <summary>
    /// Handles a whole widget control object and updates only the source feedback from it. The +1
    /// turns the device's 0-based index captured from the path into the 1-based feedback slot.
    /// </summary>
    public void WIDGETCONTROLCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        // IDX is the 1-based feedback slot that the callback writes.
        ushort IDX = 0;
        
        ushort VAL = 0;
        
        libAnalogway.json.monitoring.MonitoringWidgetControlValue DATA = new libAnalogway.json.monitoring.MonitoringWidgetControlValue();
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 259;
            // Replies shorter than 10 characters are ignored before dataElts is read or the value
            // is deserialized.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( RESP . value ) < 10 ))  ) ) 
                {
                __context__.SourceCodeLine = 260;
                return ; 
                }
            
            __context__.SourceCodeLine = 261;
            // With dataElts[0] of "5", IDX becomes 6, so device widget item 5 updates
            // WIDGETSOURCE_FB[6].
            IDX = (ushort) ( (Functions.Atoi( RESP . dataElts[ 0 ] ) + 1) ) ; 
            __context__.SourceCodeLine = 262;
            // Only the source field of the parsed control object is used here.
            DATA . deserialize( RESP . value . ToString() ) ; 
            __context__.SourceCodeLine = 263;
            // For example, a source of "IN_12" becomes code 12, and "NONE" becomes 0.
            VAL = (ushort) ( GETSOURCEINTFROMSTRING( __context__ , DATA.value.source ) ) ; 
            __context__.SourceCodeLine = 264;
            // The output is written only when the value changes, which avoids re-sending identical
            // feedback.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( WIDGETSOURCE_FB[ IDX ] .Value != VAL ))  ) ) 
                {
                __context__.SourceCodeLine = 265;
                WIDGETSOURCE_FB[ IDX ] .Value = (ushort) ( VAL ) ; 
                }
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// Handles a whole widget status object. It updates the enable state, position and size, each
    /// written only on change. Index 0 from the device maps to slot 1.
    /// </summary>
    public void WIDGETSTATUSCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        ushort IDX = 0;
        
        ushort VAL = 0;
        
        libAnalogway.json.monitoring.MonitoringWidgetStatusValue DATA = new libAnalogway.json.monitoring.MonitoringWidgetStatusValue();
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 272;
            // The same 10-character minimum as in WIDGETCONTROLCALLBACK is checked before dataElts
            // is read.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Length( RESP . value ) < 10 ))  ) ) 
                {
                __context__.SourceCodeLine = 273;
                return ; 
                }
            
            __context__.SourceCodeLine = 274;
            // As in the other widget callbacks, the captured 0-based index becomes slot index + 1.
            IDX = (ushort) ( (Functions.Atoi( RESP . dataElts[ 0 ] ) + 1) ) ; 
            __context__.SourceCodeLine = 275;
            DATA . deserialize( RESP . value . ToString() ) ; 
            __context__.SourceCodeLine = 276;
            // The enable flag is written on every reply, not only when it changes. This keeps it
            // equal to the device value that the command guards check.
            WIDGETENABLED_FB[ IDX ] .Value = (uint) ( DATA.value.uIsEnabled ) ; 
            __context__.SourceCodeLine = 278;
            // LowWord keeps the low 16 bits, so a posV of 120 stays 120. posV goes to WIDGETTOP_FB
            // and posH to WIDGETLEFT_FB.
            VAL = (ushort) ( Functions.LowWord( (uint)( DATA.value.posV) ) ) ; 
            __context__.SourceCodeLine = 279;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( WIDGETTOP_FB[ IDX ] .Value != VAL ))  ) ) 
                {
                __context__.SourceCodeLine = 280;
                WIDGETTOP_FB[ IDX ] .Value = (ushort) ( VAL ) ; 
                }
            
            __context__.SourceCodeLine = 282;
            VAL = (ushort) ( Functions.LowWord( (uint)( DATA.value.posH) ) ) ; 
            __context__.SourceCodeLine = 283;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( WIDGETLEFT_FB[ IDX ] .Value != VAL ))  ) ) 
                {
                __context__.SourceCodeLine = 284;
                WIDGETLEFT_FB[ IDX ] .Value = (ushort) ( VAL ) ; 
                }
            
            __context__.SourceCodeLine = 286;
            VAL = (ushort) ( Functions.LowWord( (uint)( DATA.value.sizeH) ) ) ; 
            __context__.SourceCodeLine = 287;
            // Width is taken only from an enabled widget. A disabled widget keeps the zero that
            // WIDGETENABLEDCALLBACK writes.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.TestForTrue( DATA.value.uIsEnabled) && Functions.TestForTrue( Functions.BoolToInt ( WIDGETWIDTH_FB[ IDX ] .Value != VAL ))) )  ) ) 
                {
                __context__.SourceCodeLine = 289;
                WIDGETWIDTH_FB[ IDX ] .Value = (ushort) ( VAL ) ; 
                }
            
            __context__.SourceCodeLine = 291;
            // Height is written whether or not the widget is enabled, unlike width.
            VAL = (ushort) ( Functions.LowWord( (uint)( DATA.value.sizeV) ) ) ; 
            __context__.SourceCodeLine = 292;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( WIDGETHEIGHT_FB[ IDX ] .Value != VAL ))  ) ) 
                {
                __context__.SourceCodeLine = 293;
                WIDGETHEIGHT_FB[ IDX ] .Value = (ushort) ( VAL ) ; 
                }
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// Only one label slot exists, so the multiviewer label always goes to LABEL_FB[1].
    /// </summary>
    public void LABELCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 307;
            // extractValueString takes the label text out of the raw reply value before it reaches
            // the string output.
            LABEL_FB [ 1] . UpdateValue ( AnalogwayInterface . extractValueString ( RESP . value . ToString() ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    public void AVAILABLECALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 311;
            // isValueTrue turns the reply text into a value that the digital output stores as high
            // or low.
            AVAILABLE_FB.Value = (uint) ( AnalogwayInterface.isValueTrue( RESP . value . ToString() ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    public void VALIDCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 315;
            // This reply carries only the validity property, so VALIDOUTPUT_FB is read with
            // isValueTrue, not with the substring search that STATUSCALLBACK uses.
            VALIDOUTPUT_FB.Value = (uint) ( AnalogwayInterface.isValueTrue( RESP . value . ToString() ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// After an enable change, status is requested again. That reply reschedules the full poll, so
    /// the widget and preset feedback catch up after the multiviewer is switched on.
    /// </summary>
    public void ENABLECALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 319;
            // The new enable state is stored before the refresh starts, so the full poll that
            // follows sees it.
            ENABLED_FB.Value = (uint) ( AnalogwayInterface.isValueTrue( RESP . value . ToString() ) ) ; 
            __context__.SourceCodeLine = 320;
            // This starts the REFRESHINFOSFN → STATUSCALLBACK → wait → RETRIEVEMONITORINGDATA
            // chain.
            REFRESHINFOSFN (  __context__  ) ; 
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// Atoi result is cast to ushort. Values above 65535 wrap.
    /// </summary>
    public void WIDTHCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 324;
            // Atoi reads the first digits in the reply, so a value of 1920 sets WIDTH_FB to 1920.
            WIDTH_FB.Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    public void HEIGHTCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 328;
            // This works the same way as WIDTHCALLBACK, using the sizeV reply.
            HEIGHT_FB.Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    public void WIDGETCOUNTCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 332;
            // The parsed count replaces any earlier value.
            WIDGETCOUNT = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// Per-widget enable reply. When a widget turns on, its full status is requested to refresh
    /// position and size. When it turns off, its width feedback is zeroed, so a width of 0
    /// indicates an inactive window.
    /// </summary>
    public void WIDGETENABLEDCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        ushort IDX = 0;
        
        ushort VAL = 0;
        
        CrestronString REQSTR;
        REQSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 339;
            // This callback has no length check. dataElts[0] holds the widget index captured from
            // the path, so for example "0" gives slot 1.
            IDX = (ushort) ( (Functions.Atoi( RESP . dataElts[ 0 ] ) + 1) ) ; 
            __context__.SourceCodeLine = 340;
            VAL = (ushort) ( AnalogwayInterface.isValueTrue( RESP . value . ToString() ) ) ; 
            __context__.SourceCodeLine = 341;
            // The flag is written before the branch, so the width handler's guard already sees the
            // new state when the follow-up request goes out.
            WIDGETENABLED_FB[ IDX ] .Value = (uint) ( VAL ) ; 
            __context__.SourceCodeLine = 342;
            if ( Functions.TestForTrue  ( VAL ) ) 
                { 
                __context__.SourceCodeLine = 344;
                // IDX - 1 turns the 1-based slot back into the device's 0-based item index.
                REQSTR  .UpdateValue ( "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/" + Functions.ItoA ( IDX - 1 )  + "/status/@props"  ) ; 
                __context__.SourceCodeLine = 345;
                // The status object reply goes to WIDGETSTATUSCALLBACK, which fills position and
                // size for this one widget.
                SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( REQSTR.ToString() ) ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 348;
                // Position, height and source feedback are left as they were, and only the width
                // is cleared.
                WIDGETWIDTH_FB[ IDX ] .Value = (ushort) ( 0 ) ; 
                }
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// Source replies arrive as names and are stored as the numeric code from
    /// GETSOURCEINTFROMSTRING.
    /// </summary>
    public void WIDGETSOURCECALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 352;
            // For a reply on item 0 with value IN_3, WIDGETSOURCE_FB[1] becomes 3.
            WIDGETSOURCE_FB[ (Functions.Atoi( RESP . dataElts[ 0 ] ) + 1) ] .Value = (ushort) ( GETSOURCEINTFROMSTRING( __context__ , RESP.value ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    public void WIDGETTOPCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 356;
            // The first digits of the reply value give the position, so a value of 240 on item 2
            // sets WIDGETTOP_FB[3] to 240.
            WIDGETTOP_FB[ (Functions.Atoi( RESP . dataElts[ 0 ] ) + 1) ] .Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    public void WIDGETLEFTCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 360;
            // posH replies go to WIDGETLEFT_FB, at slot item + 1.
            WIDGETLEFT_FB[ (Functions.Atoi( RESP . dataElts[ 0 ] ) + 1) ] .Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// Width updates are accepted only while the widget reports enabled, consistent with the
    /// zeroing in WIDGETENABLEDCALLBACK.
    /// </summary>
    public void WIDGETWIDTHCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        ushort IDX = 0;
        
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 365;
            IDX = (ushort) ( (Functions.Atoi( RESP . dataElts[ 0 ] ) + 1) ) ; 
            __context__.SourceCodeLine = 366;
            // The flag is read from the current feedback, so a sizeH reply that arrives before the
            // widget's isEnabled reply is dropped.
            if ( Functions.TestForTrue  ( ( WIDGETENABLED_FB[ IDX ] .Value)  ) ) 
                {
                __context__.SourceCodeLine = 367;
                WIDGETWIDTH_FB[ IDX ] .Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
                }
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    public void WIDGETHEIGHTCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 371;
            // Height is written unconditionally, at slot item + 1.
            WIDGETHEIGHT_FB[ (Functions.Atoi( RESP . dataElts[ 0 ] ) + 1) ] .Value = (ushort) ( Functions.Atoi( RESP . value ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// Preset validity reply. The index is used as-is because bank items are 1-based. A valid
    /// preset triggers a request for its label, so labels are fetched only for presets that exist.
    /// </summary>
    public void PRESETVALIDCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        ushort IDX = 0;
        
        CrestronString REQSTR;
        REQSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 378;
            // There is no +1 here, because bank items and PRESETAVAILABLE_FB both start at 1.
            IDX = (ushort) ( Functions.Atoi( RESP . dataElts[ 0 ] ) ) ; 
            __context__.SourceCodeLine = 379;
            // The flag is written on every reply, so a preset that has become invalid reads low
            // after the next poll.
            PRESETAVAILABLE_FB[ IDX ] .Value = (uint) ( AnalogwayInterface.isValueTrue( RESP . value . ToString() ) ) ; 
            __context__.SourceCodeLine = 380;
            if ( Functions.TestForTrue  ( ( PRESETAVAILABLE_FB[ IDX ] .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 382;
                // For preset 7, the request path is
                // DeviceObject/monitoringBank/$bank/@items/7/control/@props/label.
                REQSTR  .UpdateValue ( "DeviceObject/monitoringBank/$bank/@items/" + Functions.ItoA( (int)( IDX ) ) + "/control/@props/label"  ) ; 
                __context__.SourceCodeLine = 383;
                // The label reply comes back through the bank label template into
                // PRESETLABELCALLBACK.
                SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( REQSTR.ToString() ) ) ; 
                }
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// The preset number captured from the path indexes the 50 label outputs directly.
    /// </summary>
    public void PRESETLABELCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 388;
            // For bank item 7, the label goes to PRESETLABEL_FB[7].
            PRESETLABEL_FB [ (Functions.Atoi( RESP . dataElts[ 0 ] ))] . UpdateValue ( AnalogwayInterface . extractValueString ( RESP . value . ToString() ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// The slot number captured from the xRequest path is reported as the last recalled preset. The
    /// reply value itself is not read.
    /// </summary>
    public void LASTPRESETCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 392;
            // The slot number from the path is stored, so a reply for slot 12 sets
            // LASTPRESETCALLED_FB to 12.
            LASTPRESETCALLED_FB.Value = (ushort) ( Functions.Atoi( RESP . dataElts[ 0 ] ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// FindNoCase is nonzero whenever "GLOBAL" appears in the scope value, and that sets the flag.
    /// </summary>
    public void GLOBALCALLBACK( libAnalogway.ResponseStruct RESP )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 396;
            // FindNoCase returns the match position, for example 2 when the value is the quoted
            // word GLOBAL, and any nonzero position drives the output high.
            IS_GLOBAL_FB.Value = (uint) ( Functions.FindNoCase( "GLOBAL" , RESP.value ) ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// Called by the shared interface through retrieveInfoFn when it wants this module to refresh.
    /// It starts the same status request chain as the REFRESHINFOS input.
    /// </summary>
    public void REFRESHINFOSCALLBACK(  )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 399;
            // This runs on the caller's delegate thread and sends only the status object request.
            // Everything else follows from the reply.
            REFRESHINFOSFN (  __context__  ) ; 
            
            
        }
        finally { ObjectFinallyHandler(); }
        return; 
        
    }
    
    /// <summary>
    /// Registers every reply path for this multiviewer under one CallbackRegister. Each
    /// addParserTemplate call is followed by the parserFn assignment that belongs to it, so the
    /// pairs must stay adjacent and in order.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            CrestronString PARSERSTR;
            PARSERSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
            
            // One register holds every template and handler for this instance, and it is handed
            // over in a single call at the end.
            CallbackRegister CREG = new CallbackRegister();
            
            
            __context__.SourceCodeLine = 559;
            // CREG is given the same name as the prefix used in LOG, WARN and ERR.
            CREG . name  = "AnalogwayMultiviewer" ; 
            __context__.SourceCodeLine = 560;
            // MULTIVIEWERNAME is read only after initialization completes. Before that point the
            // paths would be built without the configured name.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 563;
            // Templates are wrapped in double quotes (char 34) so they match the quoted path in
            // replies. _?_VAL_!_ marks the index that arrives in dataElts[0].
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/control/@props/label" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 564;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 565;
            // Assigning parserFn right after addParserTemplate pairs this handler with the label
            // template just added.
            CREG . parserFn  = LABELCALLBACK; 
            __context__.SourceCodeLine = 567;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/status/@props/isAvailable" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 568;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 569;
            // The single isAvailable property is routed separately from the whole status object.
            CREG . parserFn  = AVAILABLECALLBACK; 
            __context__.SourceCodeLine = 571;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/status/@props/isValid" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 572;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 573;
            // The single isValid property goes to VALIDCALLBACK.
            CREG . parserFn  = VALIDCALLBACK; 
            __context__.SourceCodeLine = 575;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/status/@props/isEnabled" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 576;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 577;
            // Any isEnabled reply for the multiviewer leads to ENABLECALLBACK and so to a fresh
            // refresh chain.
            CREG . parserFn  = ENABLECALLBACK; 
            __context__.SourceCodeLine = 579;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/status/@props/sizeH" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 580;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 581;
            // The single sizeH property goes to WIDTHCALLBACK.
            CREG . parserFn  = WIDTHCALLBACK; 
            __context__.SourceCodeLine = 583;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/status/@props/sizeV" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 584;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 585;
            // The single sizeV property goes to HEIGHTCALLBACK.
            CREG . parserFn  = HEIGHTCALLBACK; 
            __context__.SourceCodeLine = 587;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/status/@props/widgetQtyUsed" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 588;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 589;
            // widgetQtyUsed replies only update WIDGETCOUNT.
            CREG . parserFn  = WIDGETCOUNTCALLBACK; 
            __context__.SourceCodeLine = 591;
            // _?_VAL_!_ stands in for the widget item number, so one template covers all 64
            // widgets and their replies arrive with that number in dataElts[0].
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/_?_VAL_!_/status/@props/isEnabled" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 592;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 593;
            CREG . parserFn  = WIDGETENABLEDCALLBACK; 
            __context__.SourceCodeLine = 595;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/_?_VAL_!_/control/@props/source" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 596;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 597;
            // Source replies for any widget go to WIDGETSOURCECALLBACK.
            CREG . parserFn  = WIDGETSOURCECALLBACK; 
            __context__.SourceCodeLine = 599;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/_?_VAL_!_/status/@props/posV" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 600;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 601;
            // Single posV replies go to WIDGETTOPCALLBACK.
            CREG . parserFn  = WIDGETTOPCALLBACK; 
            __context__.SourceCodeLine = 603;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/_?_VAL_!_/status/@props/posH" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 604;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 605;
            // Single posH replies go to WIDGETLEFTCALLBACK.
            CREG . parserFn  = WIDGETLEFTCALLBACK; 
            __context__.SourceCodeLine = 607;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/_?_VAL_!_/status/@props/sizeH" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 608;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 609;
            // Single sizeH replies go to WIDGETWIDTHCALLBACK, which checks the enable flag.
            CREG . parserFn  = WIDGETWIDTHCALLBACK; 
            __context__.SourceCodeLine = 611;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/_?_VAL_!_/status/@props/sizeV" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 612;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 613;
            // Single sizeV replies go to WIDGETHEIGHTCALLBACK.
            CREG . parserFn  = WIDGETHEIGHTCALLBACK; 
            __context__.SourceCodeLine = 615;
            // The bank templates do not contain MULTIVIEWERNAME, so every instance registers the
            // same preset validity path.
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/monitoringBank/$bank/@items/_?_VAL_!_/status/@props/isValid" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 616;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 617;
            CREG . parserFn  = PRESETVALIDCALLBACK; 
            __context__.SourceCodeLine = 619;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/monitoringBank/$bank/@items/_?_VAL_!_/control/@props/label" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 620;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 621;
            // Label replies for valid presets go to PRESETLABELCALLBACK.
            CREG . parserFn  = PRESETLABELCALLBACK; 
            __context__.SourceCodeLine = 623;
            // The captured value here is the load slot number, not a widget index.
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/monitoringBank/control/load/$slot/@items/_?_VAL_!_/$output/@items/" + MULTIVIEWERNAME + "/@props/xRequest" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 624;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 625;
            CREG . parserFn  = LASTPRESETCALLBACK; 
            __context__.SourceCodeLine = 627;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/status/@props/scope" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 628;
            CREG . addParserTemplate ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 629;
            // Scope replies, requested at the start of each full poll, go to GLOBALCALLBACK.
            CREG . parserFn  = GLOBALCALLBACK; 
            // NoRegister templates are parsed for replies to this module's own whole-object
            // requests. They are added the same way as the ones above, paired with the handler
            // assigned right after.
            __context__.SourceCodeLine = 635;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/status/@props" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 636;
            CREG . addParserTemplateNoRegister ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 637;
            // The whole status object reply goes to STATUSCALLBACK, which starts the full poll.
            CREG . parserFn  = STATUSCALLBACK; 
            __context__.SourceCodeLine = 639;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/_?_VAL_!_/control/@props" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 640;
            CREG . addParserTemplateNoRegister ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 641;
            // The widget control object reply goes to WIDGETCONTROLCALLBACK, which reads only the
            // source.
            CREG . parserFn  = WIDGETCONTROLCALLBACK; 
            __context__.SourceCodeLine = 643;
            PARSERSTR  .UpdateValue ( (char)( 34 )  + "DeviceObject/$monitoring/@items/" + MULTIVIEWERNAME + "/layout/$widget/@items/_?_VAL_!_/status/@props" + (char)( 34 )  ) ; 
            __context__.SourceCodeLine = 644;
            CREG . addParserTemplateNoRegister ( PARSERSTR.ToString() ) ; 
            __context__.SourceCodeLine = 645;
            // The widget status object reply goes to WIDGETSTATUSCALLBACK, which fills the enable,
            // position and size feedback.
            CREG . parserFn  = WIDGETSTATUSCALLBACK; 
            __context__.SourceCodeLine = 648;
            // This lets the shared interface start a refresh of this module through
            // REFRESHINFOSCALLBACK.
            CREG . retrieveInfoFn  = REFRESHINFOSCALLBACK; 
            __context__.SourceCodeLine = 649;
            // Hands the finished register to the shared interface. Templates added after this call
            // are not part of what was handed over.
            AnalogwayInterface.addFunctionRegister ( CREG ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    /// <summary>
    /// Nothing is set up here. Joins are created in LogosSplusInitialize and parser routing in
    /// FunctionMain.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Creates the joins and attaches the handlers. Every array is 1-based, so element i+1 is bound
    /// to join base+i.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        // The NVRAM structure is created first, before any join exists.
        _SplusNVRAM = new SplusNVRAM( this );
        
        // A single digital input sits at join 0 and is added to the input list under that join
        // number.
        REFRESHINFOS = new DigitalInput( REFRESHINFOS__DigitalInput__, this );
        m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
        
        ENABLEWIDGET_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            // Elements of input arrays also get the array's base join as a second constructor
            // argument, while output elements are built from their own join only.
            ENABLEWIDGET_CMD[i+1] = new DigitalInput( ENABLEWIDGET_CMD__DigitalInput__ + i, ENABLEWIDGET_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( ENABLEWIDGET_CMD__DigitalInput__ + i, ENABLEWIDGET_CMD[i+1] );
        }
        
        DISABLEWIDGET_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            DISABLEWIDGET_CMD[i+1] = new DigitalInput( DISABLEWIDGET_CMD__DigitalInput__ + i, DISABLEWIDGET_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( DISABLEWIDGET_CMD__DigitalInput__ + i, DISABLEWIDGET_CMD[i+1] );
        }
        
        TOGGLEENABLEWIDGET_CMD = new InOutArray<DigitalInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            TOGGLEENABLEWIDGET_CMD[i+1] = new DigitalInput( TOGGLEENABLEWIDGET_CMD__DigitalInput__ + i, TOGGLEENABLEWIDGET_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( TOGGLEENABLEWIDGET_CMD__DigitalInput__ + i, TOGGLEENABLEWIDGET_CMD[i+1] );
        }
        
        IS_GLOBAL_FB = new DigitalOutput( IS_GLOBAL_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( IS_GLOBAL_FB__DigitalOutput__, IS_GLOBAL_FB );
        
        BUSY = new DigitalOutput( BUSY__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
        
        AVAILABLE_FB = new DigitalOutput( AVAILABLE_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( AVAILABLE_FB__DigitalOutput__, AVAILABLE_FB );
        
        ENABLED_FB = new DigitalOutput( ENABLED_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( ENABLED_FB__DigitalOutput__, ENABLED_FB );
        
        VALIDOUTPUT_FB = new DigitalOutput( VALIDOUTPUT_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( VALIDOUTPUT_FB__DigitalOutput__, VALIDOUTPUT_FB );
        
        WIDGETENABLED_FB = new InOutArray<DigitalOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETENABLED_FB[i+1] = new DigitalOutput( WIDGETENABLED_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( WIDGETENABLED_FB__DigitalOutput__ + i, WIDGETENABLED_FB[i+1] );
        }
        
        // Only 50 preset outputs exist, which matches the 1..50 range that
        // RECALLPRESET_CMD_OnChange_9 checks.
        PRESETAVAILABLE_FB = new InOutArray<DigitalOutput>( 50, this );
        for( uint i = 0; i < 50; i++ )
        {
            PRESETAVAILABLE_FB[i+1] = new DigitalOutput( PRESETAVAILABLE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( PRESETAVAILABLE_FB__DigitalOutput__ + i, PRESETAVAILABLE_FB[i+1] );
        }
        
        // The preset recall input takes analog join 0, ahead of the widget command arrays.
        RECALLPRESET_CMD = new AnalogInput( RECALLPRESET_CMD__AnalogSerialInput__, this );
        m_AnalogInputList.Add( RECALLPRESET_CMD__AnalogSerialInput__, RECALLPRESET_CMD );
        
        WIDGETSOURCE_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETSOURCE_CMD[i+1] = new AnalogInput( WIDGETSOURCE_CMD__AnalogSerialInput__ + i, WIDGETSOURCE_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( WIDGETSOURCE_CMD__AnalogSerialInput__ + i, WIDGETSOURCE_CMD[i+1] );
        }
        
        WIDGETTOP_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETTOP_CMD[i+1] = new AnalogInput( WIDGETTOP_CMD__AnalogSerialInput__ + i, WIDGETTOP_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( WIDGETTOP_CMD__AnalogSerialInput__ + i, WIDGETTOP_CMD[i+1] );
        }
        
        WIDGETLEFT_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETLEFT_CMD[i+1] = new AnalogInput( WIDGETLEFT_CMD__AnalogSerialInput__ + i, WIDGETLEFT_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( WIDGETLEFT_CMD__AnalogSerialInput__ + i, WIDGETLEFT_CMD[i+1] );
        }
        
        WIDGETWIDTH_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETWIDTH_CMD[i+1] = new AnalogInput( WIDGETWIDTH_CMD__AnalogSerialInput__ + i, WIDGETWIDTH_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( WIDGETWIDTH_CMD__AnalogSerialInput__ + i, WIDGETWIDTH_CMD[i+1] );
        }
        
        WIDGETHEIGHT_CMD = new InOutArray<AnalogInput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETHEIGHT_CMD[i+1] = new AnalogInput( WIDGETHEIGHT_CMD__AnalogSerialInput__ + i, WIDGETHEIGHT_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( WIDGETHEIGHT_CMD__AnalogSerialInput__ + i, WIDGETHEIGHT_CMD[i+1] );
        }
        
        WIDTH_FB = new AnalogOutput( WIDTH_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( WIDTH_FB__AnalogSerialOutput__, WIDTH_FB );
        
        HEIGHT_FB = new AnalogOutput( HEIGHT_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HEIGHT_FB__AnalogSerialOutput__, HEIGHT_FB );
        
        LASTPRESETCALLED_FB = new AnalogOutput( LASTPRESETCALLED_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LASTPRESETCALLED_FB__AnalogSerialOutput__, LASTPRESETCALLED_FB );
        
        WIDGETSOURCE_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETSOURCE_FB[i+1] = new AnalogOutput( WIDGETSOURCE_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( WIDGETSOURCE_FB__AnalogSerialOutput__ + i, WIDGETSOURCE_FB[i+1] );
        }
        
        WIDGETTOP_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETTOP_FB[i+1] = new AnalogOutput( WIDGETTOP_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( WIDGETTOP_FB__AnalogSerialOutput__ + i, WIDGETTOP_FB[i+1] );
        }
        
        WIDGETLEFT_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETLEFT_FB[i+1] = new AnalogOutput( WIDGETLEFT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( WIDGETLEFT_FB__AnalogSerialOutput__ + i, WIDGETLEFT_FB[i+1] );
        }
        
        WIDGETWIDTH_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETWIDTH_FB[i+1] = new AnalogOutput( WIDGETWIDTH_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( WIDGETWIDTH_FB__AnalogSerialOutput__ + i, WIDGETWIDTH_FB[i+1] );
        }
        
        WIDGETHEIGHT_FB = new InOutArray<AnalogOutput>( 64, this );
        for( uint i = 0; i < 64; i++ )
        {
            WIDGETHEIGHT_FB[i+1] = new AnalogOutput( WIDGETHEIGHT_FB__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( WIDGETHEIGHT_FB__AnalogSerialOutput__ + i, WIDGETHEIGHT_FB[i+1] );
        }
        
        // This string output array has a single element.
        LABEL_FB = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            LABEL_FB[i+1] = new StringOutput( LABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( LABEL_FB__AnalogSerialOutput__ + i, LABEL_FB[i+1] );
        }
        
        PRESETLABEL_FB = new InOutArray<StringOutput>( 50, this );
        for( uint i = 0; i < 50; i++ )
        {
            PRESETLABEL_FB[i+1] = new StringOutput( PRESETLABEL_FB__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( PRESETLABEL_FB__AnalogSerialOutput__ + i, PRESETLABEL_FB[i+1] );
        }
        
        ERROR_TXT = new InOutArray<StringOutput>( 1, this );
        for( uint i = 0; i < 1; i++ )
        {
            ERROR_TXT[i+1] = new StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
        }
        
        // The parameter is registered under index 10 and is read in FunctionMain only after
        // WaitForInitializationComplete.
        MULTIVIEWERNAME = new StringParameter( MULTIVIEWERNAME__Parameter__, this );
        m_ParameterList.Add( MULTIVIEWERNAME__Parameter__, MULTIVIEWERNAME );
        
        // The wait callback is created once and reused by every CreateWait in STATUSCALLBACK.
        __SPLS_TMPVAR__WAITLABEL_18___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_18___CallbackFn );
        
        // Handlers are attached only after every join exists, so no event can reach an input that
        // has not been created.
        REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
        for( uint i = 0; i < 64; i++ )
            ENABLEWIDGET_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEWIDGET_CMD_OnPush_1, false ) );
            
        for( uint i = 0; i < 64; i++ )
            DISABLEWIDGET_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLEWIDGET_CMD_OnPush_2, false ) );
            
        for( uint i = 0; i < 64; i++ )
            TOGGLEENABLEWIDGET_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( TOGGLEENABLEWIDGET_CMD_OnPush_3, false ) );
            
        for( uint i = 0; i < 64; i++ )
            WIDGETSOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( WIDGETSOURCE_CMD_OnChange_4, false ) );
            
        for( uint i = 0; i < 64; i++ )
            WIDGETTOP_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( WIDGETTOP_CMD_OnChange_5, false ) );
            
        for( uint i = 0; i < 64; i++ )
            WIDGETLEFT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( WIDGETLEFT_CMD_OnChange_6, false ) );
            
        for( uint i = 0; i < 64; i++ )
            WIDGETWIDTH_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( WIDGETWIDTH_CMD_OnChange_7, false ) );
            
        for( uint i = 0; i < 64; i++ )
            WIDGETHEIGHT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( WIDGETHEIGHT_CMD_OnChange_8, false ) );
            
        RECALLPRESET_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( RECALLPRESET_CMD_OnChange_9, false ) );
        
        // The NVRAM custom attribute list is filled in before the structure is assigned to NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    /// <summary>
    /// The constructor only passes the instance name, reference ID and string encoding to the base
    /// class.
    /// </summary>
    public UserModuleClass_LIVEPREMIER_MULTIVIEWER_V5_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// This wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public new void Close() { base.Close(); }
        
        /// <summary>
        /// The bool result from the base class is turned into 1 for true and 0 for false.
        /// </summary>
        public new int Reset() { return base.Reset() ? 1 : 0; }
        
        public new int Set() { return base.Set() ? 1 : 0; }
        
        public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        
    }
    
    /// <summary>
    /// This wraps CMutex so that WaitForMutex returns 1 or 0 instead of a bool.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close() { base.Close(); }
        
        public new void ReleaseMutex() { base.ReleaseMutex(); }
        
        public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        
    }
    
    
    /// <summary>
    /// The method returns 1 for a null reference and 0 for anything else.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// The structure declares no fields, so nothing is stored in NVRAM.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
}

}
