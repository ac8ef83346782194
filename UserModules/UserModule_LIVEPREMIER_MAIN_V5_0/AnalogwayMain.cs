/*
 * Controls a network device through the static libAnalogway AnalogwayInterface: S+ inputs enable
 * the link, set its address and MAC, and request shutdown, reboot or wake-on-LAN, while library
 * callbacks drive connection, readiness, version, follower-count and message outputs. FunctionMain
 * wires the callbacks and parser templates; enabling the module or changing the address runs
 * RECONNECT, which retries connect until it succeeds or the module is disabled. When the interface
 * reports registration done, a poll of the ready property starts; a true ready reply sets
 * DEVICEREADY, optionally pushes wake-on-LAN settings and queries three followers, then calls
 * initModules. A disconnect clears DEVICEREADY and reconnects after a one-second wait. State
 * shared across these paths is the address strings, the RECONNECTING flag and the named waits.
 */
using System;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using libAnalogway;
using libAnalogway.json.infos;
using libAnalogway.parser;

namespace UserModule_LIVEPREMIER_MAIN_V5_0
{
    public class UserModuleClass_LIVEPREMIER_MAIN_V5_0 : SplusObject
    {
      static CCriticalSection g_criticalSection = new CCriticalSection();
      
      /// <summary>
      /// Signal indices used as keys in the per-kind signal lists built in LogosSplusInitialize;
      /// each kind is numbered from zero on its own, so digital input 0 and digital output 0 are
      /// different signals.
      /// </summary>
      const uint ENABLEMODULE__DigitalInput__ = 0;
      const uint SHUTDOWN__DigitalInput__ = 1;
      const uint REBOOT__DigitalInput__ = 2;
      const uint WAKEONLAN__DigitalInput__ = 3;
      const uint EXTERNIPADDRESS__AnalogSerialInput__ = 0;
      const uint EXTERNMACADDRESS__AnalogSerialInput__ = 1;
      /// <summary>
      /// First of three consecutive string inputs (indices 2, 3 and 4) that make up the
      /// FOLLOWERMACADDRESS array.
      /// </summary>
      const uint FOLLOWERMACADDRESS__AnalogSerialInput__ = 2;
      const uint CONNECTED__DigitalOutput__ = 0;
      const uint DEVICEREADY__DigitalOutput__ = 1;
      const uint INITIALIZING_FB__DigitalOutput__ = 2;
      const uint INITPROGRESS_FB__AnalogSerialOutput__ = 0;
      const uint NBFOLLOWER_FB__AnalogSerialOutput__ = 1;
      const uint BIOSVERSION__AnalogSerialOutput__ = 2;
      const uint UPDATERVERSION__AnalogSerialOutput__ = 3;
      const uint WEBAPPVERSION__AnalogSerialOutput__ = 4;
      const uint DEVICEMACADDRESS__AnalogSerialOutput__ = 5;
      const uint DEVICESERIALNB__AnalogSerialOutput__ = 6;
      const uint MESSAGE__AnalogSerialOutput__ = 7;
      /// <summary>
      /// Parameters are numbered from 10, apart from the input and output indices.
      /// </summary>
      const uint IPADDRESS__Parameter__ = 10;
      const uint FORCEWAKEONLANCONF__Parameter__ = 11;
      
      Crestron.Logos.SplusObjects.DigitalInput ENABLEMODULE;
      Crestron.Logos.SplusObjects.DigitalInput SHUTDOWN;
      Crestron.Logos.SplusObjects.DigitalInput REBOOT;
      Crestron.Logos.SplusObjects.DigitalInput WAKEONLAN;
      Crestron.Logos.SplusObjects.StringInput EXTERNIPADDRESS;
      Crestron.Logos.SplusObjects.StringInput EXTERNMACADDRESS;
      /// <summary>
      /// One-based array of three follower MAC inputs; WAKEONLAN reads slots 1 to 3.
      /// </summary>
      InOutArray<Crestron.Logos.SplusObjects.StringInput> FOLLOWERMACADDRESS;
      Crestron.Logos.SplusObjects.DigitalOutput CONNECTED;
      Crestron.Logos.SplusObjects.DigitalOutput DEVICEREADY;
      Crestron.Logos.SplusObjects.DigitalOutput INITIALIZING_FB;
      Crestron.Logos.SplusObjects.AnalogOutput INITPROGRESS_FB;
      Crestron.Logos.SplusObjects.AnalogOutput NBFOLLOWER_FB;
      Crestron.Logos.SplusObjects.StringOutput BIOSVERSION;
      Crestron.Logos.SplusObjects.StringOutput UPDATERVERSION;
      Crestron.Logos.SplusObjects.StringOutput WEBAPPVERSION;
      Crestron.Logos.SplusObjects.StringOutput DEVICEMACADDRESS;
      Crestron.Logos.SplusObjects.StringOutput DEVICESERIALNB;
      Crestron.Logos.SplusObjects.StringOutput MESSAGE;
      StringParameter IPADDRESS;
      UShortParameter FORCEWAKEONLANCONF;
      /// <summary>
      /// Set to 1 while RECONNECT is in its retry loop, so an overlapping call returns at once
      /// instead of starting a second loop.
      /// </summary>
      ushort RECONNECTING = 0;
      /// <summary>
      /// Device address used by RECONNECT; filled from the IPADDRESS parameter at startup and
      /// replaced by EXTERNIPADDRESS when that input is at least 4 characters long.
      /// </summary>
      CrestronString THEIPADDRESS;
      /// <summary>
      /// MAC sent first by WAKEONLAN; it is written only from EXTERNMACADDRESS, so it stays empty
      /// until that input receives at least 4 characters.
      /// </summary>
      CrestronString THEMACADDRESS;
      /// <summary>
      /// Delegates for the named waits, bound to their callback methods in LogosSplusInitialize
      /// before any event handler can start a wait.
      /// </summary>
      private WaitFunction __SPLS_TMPVAR__WAITLABEL_85___Callback;
      private WaitFunction __SPLS_TMPVAR__WAITLABEL_86___Callback;
      private WaitFunction CLEAR_MSG_TIMER_Callback;
      private WaitFunction __SPLS_TMPVAR__WAITLABEL_87___Callback;
      SplusNVRAM _SplusNVRAM = null;

      /// <summary>
      /// Writes the two parts joined by one space to the MESSAGE output; with an empty COMP the
      /// output ends in a trailing space.
      /// </summary>
      private void PRINTMSG(SplusExecutionContext __context__, CrestronString TODISPLAY, CrestronString COMP) 
        { 
        
        __context__.SourceCodeLine = 114;
        MESSAGE  .UpdateValue ( TODISPLAY +" "+ COMP  ) ; 
        
        
        }
        
    /// <summary>
    /// Builds "AnalogwayMain: MSG1 MSG2" in a 256-character ASCII string and sends it only to the
    /// trace output, not to the device message display.
    /// </summary>
    private void LOG (SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2) 
      { 
      CrestronString MSG;
      MSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
      
      
      __context__.SourceCodeLine = 119;
      MakeString ( MSG , "{0}: {1} {2}", "AnalogwayMain", MSG1 , MSG2 ) ; 
      __context__.SourceCodeLine = 120;
      Trace( "{0}\r\n" , MSG ) ; 
      
      
      }
      
    /// <summary>
    /// Like LOG but tagged "-WARN" and also passed to AnalogwayInterface.displayMessage, so the
    /// warning reaches the interface's message path as well as the trace.
    /// </summary>
    private void WARN (SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2) 
      { 
      CrestronString MSG;
      MSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
      
      
      __context__.SourceCodeLine = 125;
      MakeString ( MSG , "{0}-WARN: {1} {2}", "AnalogwayMain", MSG1 , MSG2 ) ; 
      __context__.SourceCodeLine = 126;
      AnalogwayInterface.displayMessage( MSG  .ToString() ) ; 
      __context__.SourceCodeLine = 127;
      Trace( "{0}\r\n" , MSG ) ; 
      
      
      }
      
    /// <summary>
    /// Same as WARN with an "-ERROR" tag.
    /// </summary>
    private void ERR (SplusExecutionContext __context__, CrestronString MSG1, CrestronString MSG2) 
      { 
      CrestronString MSG;
      MSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
      
      
      __context__.SourceCodeLine = 132;
      MakeString ( MSG , "{0}-ERROR: {1} {2}", "AnalogwayMain", MSG1 , MSG2 ) ; 
      __context__.SourceCodeLine = 133;
      AnalogwayInterface.displayMessage( MSG  .ToString() ) ; 
      __context__.SourceCodeLine = 134;
      Trace( "{0}\r\n" , MSG ) ; 
      
      
      }
      
    /// <summary>
    /// Sends one raw string through the interface and then pauses the calling thread briefly, which
    /// spaces out back-to-back sends such as the three follower queries or the two wake-on-LAN
    /// settings.
    /// </summary>
    private void SENDTODEVICE (SplusExecutionContext __context__, CrestronString TOSEND) 
      { 
      
      AnalogwayInterface.send( TOSEND .ToString() ) ; 
      __context__.SourceCodeLine = 141;
      Functions.Delay (  (int) ( 1 ) ) ; 
      
      
      }
      
    /// <summary>
    /// Blocks the calling thread until connect succeeds or ENABLEMODULE drops. Each failed attempt
    /// warns, waits 1000 Delay units and logs before retrying. Connect gets the current
    /// THEIPADDRESS plus the fixed values 10606 and 20480.
    /// </summary>
    private void RECONNECT (SplusExecutionContext __context__) 
      { 
      
      __context__.SourceCodeLine = 145;
      // Skips when a loop is already running or the address is shorter than 4 characters; e.g. an
      // empty address at startup does nothing until EXTERNIPADDRESS supplies one.
      if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( RECONNECTING ) || Functions.TestForTrue ( Functions.BoolToInt (Functions.Length( THEIPADDRESS ) < 4) ) ) )  ) 
        {
        __context__.SourceCodeLine = 146;
        return ; 
        }
      
      __context__.SourceCodeLine = 147;
      RECONNECTING = (ushort) ( 1 ) ; 
      __context__.SourceCodeLine = 148;
      // The ENABLEMODULE test is checked before each attempt, so releasing the input ends the loop
      // after the current delay without another connect.
      while ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( ENABLEMODULE  .Value ) && Functions.TestForTrue ( Functions.Not( AnalogwayInterface.connect( THEIPADDRESS .ToString(), (ushort)( 10606 ), (uint)( 20480 ) ) ) ) ) )  ) 
        { 
        __context__.SourceCodeLine = 150;
        WARN (  __context__ , "Could not connect to", THEIPADDRESS) ; 
        __context__.SourceCodeLine = 151;
        Functions.Delay (  (int) ( 1000 ) ) ; 
        __context__.SourceCodeLine = 152;
        LOG (  __context__ , "reconnect theIPAddress= ", THEIPADDRESS) ; 
        __context__.SourceCodeLine = 148;
        } 
      
      __context__.SourceCodeLine = 154;
      // Cleared on both exits (connected or disabled), so a later call can start a new loop.
      RECONNECTING = (ushort) ( 0 ) ; 
      
      
      }
      
    /// <summary>
    /// Hooked to AnalogwayInterface.onReady. Shows a refresh message and starts a short named wait,
    /// so the ready poll runs on the wait's thread and this callback returns to the library at
    /// once.
    /// </summary>
    public void REGISTRATIONDONE (  ) 
      { 
      try
      {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 159;
        PRINTMSG (  __context__ , "Registration done ... Refresh infos", "") ; 
        __context__.SourceCodeLine = 160;
        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_85__" , 20 , __SPLS_TMPVAR__WAITLABEL_85___Callback ) ;
      }
      finally { ObjectFinallyHandler(); }
      }
      
    /// <summary>
    /// Asks the device for its ready property, then waits 500 Delay units, and repeats while the
    /// module is enabled and DEVICEREADY is still 0. The loop ends when ANALOGWAYREADYCALLBACK sets
    /// DEVICEREADY from a true reply or when ENABLEMODULE is released.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_85___CallbackFn( object stateInfo )
    {
      try
      {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
        __context__.SourceCodeLine = 162;
        while ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( ENABLEMODULE  .Value ) && Functions.TestForTrue ( Functions.Not( DEVICEREADY  .Value ) ) ) )  ) 
          { 
          __context__.SourceCodeLine = 164;
          SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction("DeviceObject/system/@props/ready")) ; 
          __context__.SourceCodeLine = 165;
          Functions.Delay (  (int) ( 500 ) ) ; 
          __context__.SourceCodeLine = 162;
          }
      }
      catch(Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// Hooked to AnalogwayInterface.onNewState. Mirrors the state on CONNECTED; a nonzero state
    /// resets the interface parsers, and zero schedules the one-second reconnect wait.
    /// </summary>
    public void CONNECTIONSTATE (  ushort NEWSTATE ) 
      { 
      try
      {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 171;
        CONNECTED  .Value = (ushort) ( NEWSTATE ) ; 
        __context__.SourceCodeLine = 172;
        if ( Functions.TestForTrue  ( ( CONNECTED  .Value)  ) ) 
          { 
          __context__.SourceCodeLine = 174;
          PRINTMSG (  __context__ , "Connection state: ", "Connected") ; 
          __context__.SourceCodeLine = 176;
          // Parsers are reset on each new connection, before registration and the ready poll
          // begin.
          AnalogwayInterface.intializeParsers( ) ; 
          } 
        
        else 
          {
          __context__.SourceCodeLine = 180;
          PRINTMSG (  __context__ , "Connection state: ", "Disconnected") ; 
          __context__.SourceCodeLine = 181;
          // Starting the wait again by the same name while it is pending does not queue a second
          // reconnect, so repeated disconnect reports lead to one RECONNECT run.
          CreateWait ( "__SPLS_TMPVAR__WAITLABEL_86__" , 100 , __SPLS_TMPVAR__WAITLABEL_86___Callback ) ; 
          }
      }
      finally { ObjectFinallyHandler(); }
      }
      
    /// <summary>
    /// Clears DEVICEREADY first so the ready poll started by the next registration runs again, then
    /// retries the connection on this wait's thread.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_86___CallbackFn( object stateInfo )
    {
      try
      {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
        __context__.SourceCodeLine = 183;
        DEVICEREADY  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 184;
        RECONNECT (  __context__  ) ; 
      }
      catch(Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// Hooked to onInit; copies the initializing flag and progress value straight to their feedback
    /// outputs.
    /// </summary>
    public void INITPROGRESS (  ushort INITIALIZING , ushort PROGRESS ) 
      { 
      try
      {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 190;
        INITIALIZING_FB  .Value = (ushort) ( INITIALIZING ) ; 
        __context__.SourceCodeLine = 191;
        INITPROGRESS_FB .Value = (ushort) ( PROGRESS ) ;
      }
      finally { ObjectFinallyHandler(); }
      }
      
    /// <summary>
    /// Starts, or restarts, a 900-unit wait (9 s in S+ hundredths) that blanks the MESSAGE output
    /// when it expires.
    /// </summary>
    private void CLEARMESSAGE (  SplusExecutionContext __context__ ) 
      { 
      
      __context__.SourceCodeLine = 195;
      CreateWait ( "CLEAR_MSG_TIMER" , 900 , CLEAR_MSG_TIMER_Callback ) ;
      
      
      }
      
    public void CLEAR_MSG_TIMER_CallbackFn( object stateInfo )
    {
      try
      {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
        __context__.SourceCodeLine = 197;
        MESSAGE  .UpdateValue ( ""  ) ; 
      }
      catch(Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// Hooked to errorFn. Cancels any pending clear so the error text stays the full 9 s, then
    /// shows the second data element of the response with an error prefix.
    /// </summary>
    public void ONERROR (  libAnalogway.ResponseStruct RESP ) 
      { 
      try
      {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 202;
        CancelWait ( "CLEAR_MSG_TIMER" ) ; 
        __context__.SourceCodeLine = 203;
        MESSAGE  .UpdateValue ( "ANALOGWAY-ERROR. Msg:" + RESP.dataElts[ 1 ]  ) ; 
        __context__.SourceCodeLine = 204;
        CLEARMESSAGE (  __context__  ) ;
      }
      finally { ObjectFinallyHandler(); }
      }
      
    /// <summary>
    /// Hooked to newMessageFn. Any pending clear is cancelled first; a nonzero PERMANENT then
    /// leaves the text in place until another message replaces it, while zero schedules the 9 s
    /// clear.
    /// </summary>
    public void ONNEWMSG (  SimplSharpString TODISPLAY , ushort PERMANENT ) 
      { 
      try
      {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 208;
        CancelWait ( "CLEAR_MSG_TIMER" ) ; 
        __context__.SourceCodeLine = 209;
        MESSAGE  .UpdateValue ( TODISPLAY .ToString()  ) ; 
        __context__.SourceCodeLine = 210;
        if ( Functions.TestForTrue  ( ( Functions.Not( PERMANENT ))  ) ) 
          {
          __context__.SourceCodeLine = 211;
          CLEARMESSAGE (  __context__  ) ; 
          }
      }
      finally { ObjectFinallyHandler(); }
      }
      
    /// <summary>
    /// Handles replies on the version path requested by ANALOGWAYREADYCALLBACK. An empty value is
    /// ignored; otherwise the JSON is deserialized and its updater and webRcs fields go to
    /// UPDATERVERSION and WEBAPPVERSION.
    /// </summary>
    public void INFOCALLBACK (  libAnalogway.ResponseStruct RESP ) 
      { 
      InformationsValue infos;
      infos  = new InformationsValue();
      
      try
      {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 216;
        if ( Functions.TestForTrue  ( ( Functions.Length( RESP.value ))  ) ) 
          {
          __context__.SourceCodeLine = 218;
          infos .deserialize( RESP.value .ToString()) ; 
          __context__.SourceCodeLine = 220;
          UPDATERVERSION  .UpdateValue ( infos . value . updater  ) ; 
          __context__.SourceCodeLine = 221;
          WEBAPPVERSION  .UpdateValue ( infos . value . webRcs  ) ; 
          }
      }
      finally { ObjectFinallyHandler(); }
      }
      
    /// <summary>
    /// Handles replies on the ready path. The version request is sent before the value is checked,
    /// so every ready reply, true or not, produces a version request.
    /// </summary>
    public void ANALOGWAYREADYCALLBACK (  libAnalogway.ResponseStruct RESP ) 
      { 
      try
      {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 226;
        SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction("DeviceObject/system/$device/@items/1/version/@props")) ; 
        __context__.SourceCodeLine = 227;
        // isValueTrue turns the reply text into the 0 or 1 written to DEVICEREADY; a 1 also stops
        // the ready poll loop at its next check.
        DEVICEREADY  .Value = (ushort) ( AnalogwayInterface.isValueTrue( RESP.value .ToString()) ) ; 
        __context__.SourceCodeLine = 228;
        if ( Functions.TestForTrue  ( ( DEVICEREADY  .Value)  ) ) 
          { 
          __context__.SourceCodeLine = 230;
          // A one-unit wait moves the follow-up configuration off this parser callback thread.
          CreateWait ( "__SPLS_TMPVAR__WAITLABEL_87__" , 1 , __SPLS_TMPVAR__WAITLABEL_87___Callback ) ; 
          }
      }
      finally { ObjectFinallyHandler(); }
      }
      
    /// <summary>
    /// Runs once the device reports ready. When FORCEWAKEONLANCONF is nonzero, it sets the
    /// wake-on-LAN and request options to true, zeroes the follower count and asks for the enable
    /// property of followers 1 to 3; initModules is called whether or not that branch runs.
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_87___CallbackFn( object stateInfo )
    {
      try
      {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
        ushort i = 0;
        CrestronString NEWPATH;
        NEWPATH  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 256, this );
        
        
        __context__.SourceCodeLine = 234;
        if ( Functions.TestForTrue  ( ( FORCEWAKEONLANCONF  .Value)  ) ) 
          { 
          __context__.SourceCodeLine = 236;
          SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/option/cmd/@props/wakeOnLan\",\"value\":true}") ; 
          __context__.SourceCodeLine = 237;
          SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/option/cmd/@props/xRequest\",\"value\":true}") ; 
          __context__.SourceCodeLine = 238;
          // The count must be zeroed before the queries because FOLLOWERSTATUSCALLBACK only adds
          // to it.
          NBFOLLOWER_FB  .Value = (ushort) ( 0 ) ; 
          __context__.SourceCodeLine = 239;
          ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
          ushort __FN_FOREND_VAL__1 = (ushort)3; 
          int __FN_FORSTEP_VAL__1 = (int)1; 
          // Runs i = 1, 2, 3; the step is positive, so only the first branch of the condition is
          // used.
          for ( i  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (i  >= __FN_FORSTART_VAL__1) && (i  <= __FN_FOREND_VAL__1) ) : ( (i  <= __FN_FORSTART_VAL__1) && (i  >= __FN_FOREND_VAL__1) ) ; i  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 241;
            // For i = 2 this builds
            // "DeviceObject/system/share/cmd/$follower/@items/2/@props/enable", which matches the
            // follower template registered in FunctionMain.
            MakeString ( NEWPATH , "DeviceObject/system/share/cmd/$follower/@items/{0:d}/@props/enable", i) ; 
            __context__.SourceCodeLine = 242;
            SENDTODEVICE (  __context__ , AnalogwayInterface.buildGetFunction( NEWPATH  .ToString())) ; 
            __context__.SourceCodeLine = 239;
            } 
          
          } 
        
        __context__.SourceCodeLine = 245;
        AnalogwayInterface.initModules( ) ;
      }
      catch(Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler(); }
    }
    
    /// <summary>
    /// Adds 1 to NBFOLLOWER_FB for each follower reply whose value reads as true; with followers 1
    /// and 3 enabled the count ends at 2. The count is reset only in the ready-wait branch, so
    /// replies arriving without that reset keep adding.
    /// </summary>
    public void FOLLOWERSTATUSCALLBACK (  libAnalogway.ResponseStruct RESP ) 
      { 
      try
      {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 251;
        NBFOLLOWER_FB  .Value = (ushort) ( NBFOLLOWER_FB  .Value + AnalogwayInterface.isValueTrue( RESP.value .ToString()) ) ;
      }
      finally { ObjectFinallyHandler(); }
      }
      
    /// <summary>
    /// Hooked to onDeviceDataFn; copies the MAC and serial number strings to their outputs.
    /// </summary>
    public void RETRIEVEDEVICEINTERNALDATACALLBACK (  SimplSharpString MAC , SimplSharpString SERIALNB ) 
      { 
      try
      {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 255;
        DEVICEMACADDRESS  .UpdateValue ( MAC .ToString()  ) ; 
        __context__.SourceCodeLine = 256;
        DEVICESERIALNB  .UpdateValue ( SERIALNB .ToString()  ) ;
      }
      finally { ObjectFinallyHandler(); }
      }
      
    /// <summary>
    /// Rising ENABLEMODULE starts the reconnect loop, which blocks this handler until it connects
    /// or the input is released.
    /// </summary>
    object ENABLEMODULE_OnPush_0 ( Object __EventInfo__ )
    
      { 
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
          __context__.SourceCodeLine = 262;
          RECONNECT (  __context__  ) ; 
      
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Falling ENABLEMODULE disconnects; a RECONNECT loop still running ends because its condition
    /// reads ENABLEMODULE.
    /// </summary>
    object ENABLEMODULE_OnRelease_1 ( Object __EventInfo__ )
    
      { 
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
          AnalogwayInterface.disconnect( ) ; 
      
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Requests shutdown by writing "SHUTDOWN" to the device's request property; nothing checks
    /// CONNECTED first.
    /// </summary>
    object SHUTDOWN_OnPush_2 ( Object __EventInfo__ )
    
      { 
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
          __context__.SourceCodeLine = 264;
          SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/cmd/@props/xRequest\",\"value\":\"SHUTDOWN\"}") ; 
      
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Same request property as shutdown, with the value "REBOOT".
    /// </summary>
    object REBOOT_OnPush_3 ( Object __EventInfo__ )
    
      { 
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
          __context__.SourceCodeLine = 265;
          SENDTODEVICE (  __context__ , "{\"op\":\"replace\",\"path\":\"DeviceObject/system/shutdown/cmd/@props/xRequest\",\"value\":\"REBOOT\"}") ; 
      
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Sends wake-on-LAN broadcasts for the main MAC and then for each follower MAC longer than 5
    /// characters. The library's WoL object is static, so macAddress must be set immediately before
    /// each WakeUp.
    /// </summary>
    object WAKEONLAN_OnPush_4 ( Object __EventInfo__ )
    
      { 
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort i = 0;
        
          
          libAnalogway.Connection.WoL . macAddress = THEMACADDRESS .ToString() ; 
          // Broadcast with the fixed arguments 9 and 3; sent even when THEMACADDRESS is empty
          // because no MAC was ever received.
          libAnalogway.Connection.WoL . WakeUp ( "255.255.255.255", (ushort)( 9 ), (ushort)( 3 )) ; 
          __context__.SourceCodeLine = 271;
          ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
          ushort __FN_FOREND_VAL__1 = (ushort)3; 
          int __FN_FORSTEP_VAL__1 = (int)1; 
          for ( i  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (i  >= __FN_FORSTART_VAL__1) && (i  <= __FN_FOREND_VAL__1) ) : ( (i  <= __FN_FORSTART_VAL__1) && (i  >= __FN_FOREND_VAL__1) ) ; i  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 273;
            // Follower entries of 5 characters or fewer are skipped, so blank inputs send nothing;
            // each accepted follower waits 100 Delay units before its broadcast.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( FOLLOWERMACADDRESS[ i ] ) > 5))  ) ) 
              { 
              __context__.SourceCodeLine = 275;
              Functions.Delay (  (int) ( 100 ) ) ; 
              __context__.SourceCodeLine = 276;
              libAnalogway.Connection.WoL . macAddress = FOLLOWERMACADDRESS[ i ] .ToString() ; 
              __context__.SourceCodeLine = 277;
              libAnalogway.Connection.WoL . WakeUp ( "255.255.255.255", (ushort)( 9 ), (ushort)( 3 )) ; 
              } 
            
            __context__.SourceCodeLine = 271;
            } 
          
      
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Addresses shorter than 4 characters are ignored and leave the current address in place; a
    /// valid one is stored, handed to the interface, logged and, if the module is enabled, used to
    /// reconnect.
    /// </summary>
    object EXTERNIPADDRESS_OnChange_5 ( Object __EventInfo__ )
    
      { 
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
          
          __context__.SourceCodeLine = 283;
          if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( EXTERNIPADDRESS ) < 4))  ) ) 
            {
            __context__.SourceCodeLine = 284;
            return this;
            }
          
          __context__.SourceCodeLine = 285;
          THEIPADDRESS  .UpdateValue ( EXTERNIPADDRESS  ) ; 
          __context__.SourceCodeLine = 286;
          AnalogwayInterface.setIPAddress( THEIPADDRESS .ToString()) ; 
          __context__.SourceCodeLine = 287;
          LOG (  __context__ , "theIPAddress = ", THEIPADDRESS) ; 
          __context__.SourceCodeLine = 288;
          if ( Functions.TestForTrue  ( ( ENABLEMODULE  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 289;
            // RECONNECT returns at once if a loop is already running; that loop reads THEIPADDRESS
            // on each attempt, so it picks up the new address on its next try.
            RECONNECT (  __context__  ) ; 
            }
          
      
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Only MAC strings of at least 4 characters replace THEMACADDRESS; shorter input keeps the
    /// previous value.
    /// </summary>
    object EXTERNMACADDRESS_OnChange_6 ( Object __EventInfo__ )
    
      { 
      Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
          
          __context__.SourceCodeLine = 293;
          if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( EXTERNMACADDRESS ) >= 4))  ) ) 
            {
            __context__.SourceCodeLine = 294;
            THEMACADDRESS  .UpdateValue ( EXTERNMACADDRESS  ) ; 
            }
          
      
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        }
        
    /// <summary>
    /// Startup: waits for S+ initialization, seeds the address from the IPADDRESS parameter,
    /// enables library logging and restrictions, hooks every interface callback, then hands one
    /// register of three path templates to the interface.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
      { 
      CallbackRegister fnRegister;
      fnRegister  = new CallbackRegister();
      
      
      try
      {
      SplusExecutionContext __context__ = SplusFunctionMainStartCode();
      
        __context__.SourceCodeLine = 303;
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 304;
        fnRegister . name = ( "AnalogwayMain" ).ToString() ; 
        __context__.SourceCodeLine = 305;
        // Seeds the address before any ENABLEMODULE push can call RECONNECT; an address shorter
        // than 4 characters keeps RECONNECT idle until EXTERNIPADDRESS provides one.
        THEIPADDRESS  .UpdateValue ( IPADDRESS  ) ; 
        __context__.SourceCodeLine = 306;
        AnalogwayInterface.enableSimplSharpLog( (ushort)( 1 ) ) ; 
        __context__.SourceCodeLine = 307;
        AnalogwayInterface.initializeRestrictions( ) ; 
        __context__.SourceCodeLine = 309;
        // All callbacks are assigned before the register is added, so replies parsed after
        // registration find their handlers set.
        AnalogwayInterface.onNewState = new libAnalogway.AnalogwayInterface.NewStatusFct( CONNECTIONSTATE ) ; 
        __context__.SourceCodeLine = 310;
        AnalogwayInterface.errorFn = new libAnalogway.AnalogwayInterface.ErrorFct( ONERROR ) ; 
        __context__.SourceCodeLine = 311;
        AnalogwayInterface.newMessageFn = new libAnalogway.AnalogwayInterface.StringFct( ONNEWMSG ) ; 
        __context__.SourceCodeLine = 312;
        AnalogwayInterface.onReady = new libAnalogway.AnalogwayInterface.ReadyFct( REGISTRATIONDONE ) ; 
        __context__.SourceCodeLine = 313;
        AnalogwayInterface.onInit = new libAnalogway.AnalogwayInterface.InitProgressFct( INITPROGRESS ) ; 
        __context__.SourceCodeLine = 314;
        AnalogwayInterface.onDeviceDataFn = new libAnalogway.AnalogwayInterface.DeviceDataFct( RETRIEVEDEVICEINTERNALDATACALLBACK ) ; 
        __context__.SourceCodeLine = 316;
        // Each template is added just before its handler is assigned: version path to
        // INFOCALLBACK, ready path to ANALOGWAYREADYCALLBACK, and the follower path, whose item
        // index is a placeholder, to FOLLOWERSTATUSCALLBACK.
        fnRegister . addParserTemplate ( "\"DeviceObject/system/$device/@items/1/version/@props\"" ) ; 
        __context__.SourceCodeLine = 317;
        fnRegister . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( INFOCALLBACK ) ; 
        __context__.SourceCodeLine = 318;
        fnRegister . addParserTemplate ( "\"DeviceObject/system/@props/ready\"" ) ; 
        __context__.SourceCodeLine = 319;
        fnRegister . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( ANALOGWAYREADYCALLBACK ) ; 
        __context__.SourceCodeLine = 320;
        fnRegister . addParserTemplate ( "\"DeviceObject/system/share/cmd/$follower/@items/_?_VAL_!_/@props/enable\"" ) ; 
        __context__.SourceCodeLine = 321;
        fnRegister . parserFn = new libAnalogway.parser.CallbackRegister.CallbackFunction( FOLLOWERSTATUSCALLBACK ) ; 
        __context__.SourceCodeLine = 324;
        AnalogwayInterface.addFunctionRegister( fnRegister ) ; 
        
      
      }
      catch(Exception e) { ObjectCatchHandler(e); }
      finally { ObjectFinallyHandler(); }
      return __obj__;
      }
      
    /// <summary>
    /// Builds the two 32-character address strings and every signal, registers each under its index
    /// constant, binds the wait delegates and attaches the input handlers.
    /// </summary>
    public override void LogosSplusInitialize()
    {
      _SplusNVRAM = new SplusNVRAM( this );
      THEIPADDRESS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
      THEMACADDRESS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 32, this );
      
      ENABLEMODULE  = new Crestron.Logos.SplusObjects.DigitalInput( ENABLEMODULE__DigitalInput__, this );
      m_DigitalInputList.Add( ENABLEMODULE__DigitalInput__, ENABLEMODULE );
      
      SHUTDOWN  = new Crestron.Logos.SplusObjects.DigitalInput( SHUTDOWN__DigitalInput__, this );
      m_DigitalInputList.Add( SHUTDOWN__DigitalInput__, SHUTDOWN );
      
      REBOOT  = new Crestron.Logos.SplusObjects.DigitalInput( REBOOT__DigitalInput__, this );
      m_DigitalInputList.Add( REBOOT__DigitalInput__, REBOOT );
      
      WAKEONLAN  = new Crestron.Logos.SplusObjects.DigitalInput( WAKEONLAN__DigitalInput__, this );
      m_DigitalInputList.Add( WAKEONLAN__DigitalInput__, WAKEONLAN );
      
      CONNECTED  = new Crestron.Logos.SplusObjects.DigitalOutput( CONNECTED__DigitalOutput__, this );
      m_DigitalOutputList.Add( CONNECTED__DigitalOutput__, CONNECTED );
      
      DEVICEREADY  = new Crestron.Logos.SplusObjects.DigitalOutput( DEVICEREADY__DigitalOutput__, this );
      m_DigitalOutputList.Add( DEVICEREADY__DigitalOutput__, DEVICEREADY );
      
      INITIALIZING_FB  = new Crestron.Logos.SplusObjects.DigitalOutput( INITIALIZING_FB__DigitalOutput__, this );
      m_DigitalOutputList.Add( INITIALIZING_FB__DigitalOutput__, INITIALIZING_FB );
      
      INITPROGRESS_FB  = new Crestron.Logos.SplusObjects.AnalogOutput( INITPROGRESS_FB__AnalogSerialOutput__, this );
      m_AnalogOutputList.Add( INITPROGRESS_FB__AnalogSerialOutput__, INITPROGRESS_FB );
      
      NBFOLLOWER_FB  = new Crestron.Logos.SplusObjects.AnalogOutput( NBFOLLOWER_FB__AnalogSerialOutput__, this );
      m_AnalogOutputList.Add( NBFOLLOWER_FB__AnalogSerialOutput__, NBFOLLOWER_FB );
      
      EXTERNIPADDRESS = new Crestron.Logos.SplusObjects.StringInput( EXTERNIPADDRESS__AnalogSerialInput__, 32, this );
      m_StringInputList.Add( EXTERNIPADDRESS__AnalogSerialInput__, EXTERNIPADDRESS );
      
      EXTERNMACADDRESS = new Crestron.Logos.SplusObjects.StringInput( EXTERNMACADDRESS__AnalogSerialInput__, 32, this );
      m_StringInputList.Add( EXTERNMACADDRESS__AnalogSerialInput__, EXTERNMACADDRESS );
      
      // The array is one-based: pass i = 0 creates slot 1 on input index 2, and i = 2 creates slot
      // 3 on index 4.
      FOLLOWERMACADDRESS = new InOutArray<StringInput>( 3, this );
      for( uint i = 0; i < 3; i++ )
      {
        FOLLOWERMACADDRESS[i+1] = new Crestron.Logos.SplusObjects.StringInput( FOLLOWERMACADDRESS__AnalogSerialInput__ + i, FOLLOWERMACADDRESS__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( FOLLOWERMACADDRESS__AnalogSerialInput__ + i, FOLLOWERMACADDRESS[i+1] );
      }
      
      BIOSVERSION = new Crestron.Logos.SplusObjects.StringOutput( BIOSVERSION__AnalogSerialOutput__, this );
      m_StringOutputList.Add( BIOSVERSION__AnalogSerialOutput__, BIOSVERSION );
      
      UPDATERVERSION = new Crestron.Logos.SplusObjects.StringOutput( UPDATERVERSION__AnalogSerialOutput__, this );
      m_StringOutputList.Add( UPDATERVERSION__AnalogSerialOutput__, UPDATERVERSION );
      
      WEBAPPVERSION = new Crestron.Logos.SplusObjects.StringOutput( WEBAPPVERSION__AnalogSerialOutput__, this );
      m_StringOutputList.Add( WEBAPPVERSION__AnalogSerialOutput__, WEBAPPVERSION );
      
      DEVICEMACADDRESS = new Crestron.Logos.SplusObjects.StringOutput( DEVICEMACADDRESS__AnalogSerialOutput__, this );
      m_StringOutputList.Add( DEVICEMACADDRESS__AnalogSerialOutput__, DEVICEMACADDRESS );
      
      DEVICESERIALNB = new Crestron.Logos.SplusObjects.StringOutput( DEVICESERIALNB__AnalogSerialOutput__, this );
      m_StringOutputList.Add( DEVICESERIALNB__AnalogSerialOutput__, DEVICESERIALNB );
      
      MESSAGE = new Crestron.Logos.SplusObjects.StringOutput( MESSAGE__AnalogSerialOutput__, this );
      m_StringOutputList.Add( MESSAGE__AnalogSerialOutput__, MESSAGE );
      
      FORCEWAKEONLANCONF = new Crestron.Logos.SplusObjects.UShortParameter( FORCEWAKEONLANCONF__Parameter__, this );
      m_ParameterList.Add( FORCEWAKEONLANCONF__Parameter__, FORCEWAKEONLANCONF );
      
      IPADDRESS = new Crestron.Logos.SplusObjects.StringParameter( IPADDRESS__Parameter__, this );
      m_ParameterList.Add( IPADDRESS__Parameter__, IPADDRESS );
      
      // Wait delegates are created before the handlers are attached, so CreateWait always receives
      // a bound callback.
      __SPLS_TMPVAR__WAITLABEL_85___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_85___CallbackFn );
      __SPLS_TMPVAR__WAITLABEL_86___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_86___CallbackFn );
      CLEAR_MSG_TIMER_Callback = new WaitFunction( CLEAR_MSG_TIMER_CallbackFn );
      __SPLS_TMPVAR__WAITLABEL_87___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_87___CallbackFn );
      
      // Only ENABLEMODULE has a release handler; the other digital inputs act on push alone.
      ENABLEMODULE.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEMODULE_OnPush_0, false ) );
      ENABLEMODULE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ENABLEMODULE_OnRelease_1, false ) );
      SHUTDOWN.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHUTDOWN_OnPush_2, false ) );
      REBOOT.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOT_OnPush_3, false ) );
      WAKEONLAN.OnDigitalPush.Add( new InputChangeHandlerWrapper( WAKEONLAN_OnPush_4, false ) );
      EXTERNIPADDRESS.OnSerialChange.Add( new InputChangeHandlerWrapper( EXTERNIPADDRESS_OnChange_5, false ) );
      EXTERNMACADDRESS.OnSerialChange.Add( new InputChangeHandlerWrapper( EXTERNMACADDRESS_OnChange_6, false ) );
      _SplusNVRAM.PopulateCustomAttributeList( true );
      
      NVRAM = _SplusNVRAM;
      
    }
    
    public override void LogosSimplSharpInitialize()
    {
      return;
    }
    
    public UserModuleClass_LIVEPREMIER_MAIN_V5_0 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, in the integer form S+ uses for booleans.
    /// </summary>
    public int IsNull(object obj)
    {
          return (obj == null) ? 1 : 0;
    }
    
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Event wrapper that turns the base class's boolean results into 1 or 0 for S+ callers.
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
    /// Mutex wrapper that likewise reports WaitForMutex as 1 or 0.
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
