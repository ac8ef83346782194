using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Crestron.SimplSharp;
using libAnalogway.parser;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace libAnalogway
{
    /// <summary>
    /// The link to the device, shared by every module. Both ways the device speaks one compact JSON
    /// object a line: {"op":"get","path":P} asks, {"op":"replace","path":P,"value":V} sets or
    /// reports, {"op":"error","path":P,"value":text} refuses. Each reply goes to every callback of
    /// the registers whose template matches its path.
    /// </summary>
    public static class AnalogwayInterface
    {
        public delegate void NewStatusFct(ushort newState);
        public delegate void ErrorFct(ResponseStruct resp);
        public delegate void StringFct(SimplSharpString toDisplay, ushort permanent);
        public delegate void ReadyFct();
        public delegate void InitProgressFct(ushort initializing, ushort progress);
        public delegate void DeviceDataFct(SimplSharpString macAddress, SimplSharpString serialNumber);

        public static NewStatusFct onNewState;
        public static ErrorFct errorFn;
        public static StringFct newMessageFn;
        public static ReadyFct onReady;
        public static InitProgressFct onInit;
        public static DeviceDataFct onDeviceDataFn;

        const string Placeholder = "_?_VAL_!_";
        /// <summary>Where the device keeps its MAC address and serial number.</summary>
        const string DeviceDataPath = "DeviceObject/system/$device/@items/1/status/@props";
        /// <summary>How long the dispatch waits for a callback before it goes on to the next one.</summary>
        const int CallbackTurnMs = 100;

        class Link
        {
            public TcpClient Client;
            public string Address;
            public bool Closed;
        }

        static readonly object gate = new object();
        static readonly List<CallbackRegister> registers = new List<CallbackRegister>();
        static readonly BlockingCollection<string> frames = new BlockingCollection<string>();
        static List<(Regex Path, CallbackRegister.CallbackFunction Callback)> parsers = new List<(Regex, CallbackRegister.CallbackFunction)>();
        static Link link;
        static string ipAddress = "";
        static bool logEnabled;

        static AnalogwayInterface()
        {
            new Thread(Dispatch) { IsBackground = true, Name = "libAnalogway dispatch" }.Start();
        }

        internal static void Log(string text)
        {
            if (logEnabled)
                Console.WriteLine("[libAnalogway] " + text);
        }

        public static void enableSimplSharpLog(ushort enable)
        {
            logEnabled = enable != 0;
        }

        /// <summary>Adds the library's own register, which reads the device data after each connection.</summary>
        public static void initializeRestrictions()
        {
            var own = new CallbackRegister { name = "libAnalogway" };
            own.addParserTemplateNoRegister("\"" + DeviceDataPath + "\"");
            own.parserFn = DeviceDataCallback;
            addFunctionRegister(own);
        }

        static void DeviceDataCallback(ResponseStruct resp)
        {
            var data = JObject.Parse(resp.value);
            onDeviceDataFn?.Invoke((string)data["macAddress"] ?? "", (string)data["serialNumber"] ?? "");
        }

        public static void setIPAddress(string ip)
        {
            ipAddress = ip;
            Log("IP address: " + ipAddress);
        }

        /// <summary>Returns 1 when connected (also when already connected to ip), else 0. A link to another
        /// address is closed and 1 returned: onNewState reports the disconnect, and the caller's reconnect
        /// after it connects to the new address.</summary>
        public static ushort connect(string ip, ushort port, uint bufferSize)
        {
            Link current = link;
            if (current != null && current.Address != ip)
            {
                Close(current);
                return 1;
            }
            lock (gate)
            {
                if (link != null)
                    return 1;
                var client = new TcpClient { NoDelay = true };
                try
                {
                    if (!client.ConnectAsync(ip, port).Wait(5000))
                        throw new TimeoutException("no answer");
                }
                catch (Exception e)
                {
                    Log("cannot connect to " + ip + ":" + port + ": " + e.GetBaseException().Message);
                    client.Dispose();
                    return 0;
                }
                link = current = new Link { Client = client, Address = ip };
            }
            new Thread(() => Read(current, (int)bufferSize)) { IsBackground = true, Name = "libAnalogway reader" }.Start();
            Log("connected to " + ip + ":" + port);
            onNewState?.Invoke(1);
            send(buildGetFunction(DeviceDataPath));
            return 1;
        }

        public static void disconnect()
        {
            var current = link;
            if (current != null)
                Close(current);
        }

        static void Close(Link current)
        {
            lock (gate)
            {
                if (current.Closed)
                    return;
                current.Closed = true;
                if (link == current)
                    link = null;
            }
            current.Client.Dispose();
            Log("disconnected");
            onNewState?.Invoke(0);
        }

        static void Read(Link current, int bufferSize)
        {
            try
            {
                var reader = new StreamReader(current.Client.GetStream(), new UTF8Encoding(false), false, bufferSize);
                string line;
                while ((line = reader.ReadLine()) != null)
                    if (line.Trim().Length > 0)
                        frames.Add(line);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
            Close(current);
        }

        /// <summary>Sends one line to the device.</summary>
        public static void send(string text)
        {
            var current = link;
            if (current == null)
            {
                Log("not connected, not sent: " + text);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text + "\n");
            try
            {
                lock (current)
                    current.Client.GetStream().Write(bytes, 0, bytes.Length);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                Close(current);
            }
        }

        public static string buildGetFunction(string path)
        {
            return "{\"op\":\"get\",\"path\":" + JsonConvert.ToString(path) + "}";
        }

        public static void addFunctionRegister(CallbackRegister register)
        {
            lock (registers)
                registers.Add(register);
        }

        /// <summary>Readies the dispatch of every register added so far, then reports it ready.</summary>
        public static void intializeParsers()
        {
            var ready = new List<(Regex, CallbackRegister.CallbackFunction)>();
            lock (registers)
                foreach (var register in registers)
                    foreach (var template in register.templates)
                        ready.Add((Compile(template), template.Callback));
            parsers = ready;
            Log(ready.Count + " templates ready");
            onReady?.Invoke();
        }

        /// <summary>A template carries its quotes; each placeholder takes one path segment.</summary>
        static Regex Compile(CallbackRegister.Template template)
        {
            string pattern = Regex.Escape(template.Text).Replace(Regex.Escape(Placeholder), "([^/\"]*)");
            if (template.Below && pattern.EndsWith("\""))
                pattern = pattern.Substring(0, pattern.Length - 1) + "(?:/[^\"]*)?\"";
            return new Regex("^" + pattern + "$");
        }

        /// <summary>Runs every module's refresh in turn, reporting the progress.</summary>
        public static void initModules()
        {
            List<CallbackRegister> modules;
            lock (registers)
                modules = registers.Where(r => r.retrieveInfoFn != null).ToList();
            for (int i = 0; i < modules.Count; i++)
            {
                onInit?.Invoke(1, (ushort)(i * 100 / modules.Count));
                Log("refresh of " + modules[i].name);
                modules[i].retrieveInfoFn();
            }
            onInit?.Invoke(0, 100);
        }

        static void Dispatch()
        {
            foreach (string frame in frames.GetConsumingEnumerable())
            {
                try
                {
                    DispatchFrame(frame);
                }
                catch (JsonException e)
                {
                    Log("unreadable frame " + frame + ": " + e.Message);
                }
            }
        }

        static void DispatchFrame(string frame)
        {
            var json = JObject.Load(new JsonTextReader(new StringReader(frame)) { DateParseHandling = DateParseHandling.None });
            string path = (string)json["path"] ?? "";
            JToken value = json["value"];
            string raw = value == null ? "" : value.ToString(Formatting.None);
            if ((string)json["op"] == "error")
            {
                var error = errorFn;
                if (error != null)
                    Run(resp => error(resp), new ResponseStruct(frame, raw, new[] { path, value?.ToString() ?? "" }));
                return;
            }
            string quoted = "\"" + path + "\"";
            foreach (var parser in parsers)
            {
                var match = parser.Path.Match(quoted);
                if (!match.Success || parser.Callback == null)
                    continue;
                var elements = match.Groups.Cast<Group>().Skip(1).Select(g => g.Value).ToArray();
                var callback = parser.Callback;
                Run(resp => callback(resp), new ResponseStruct(frame, raw, elements));
            }
        }

        /// <summary>
        /// Each callback runs on its own thread, since callbacks block and send. The next one waits
        /// for it a moment, so that replies are handled in the order they came.
        /// </summary>
        static void Run(Action<ResponseStruct> callback, ResponseStruct resp)
        {
            var thread = new Thread(() =>
            {
                try
                {
                    callback(resp);
                }
                catch (Exception e)
                {
                    Log("callback failed on " + resp.frame + ": " + e);
                }
            }) { IsBackground = true };
            thread.Start();
            thread.Join(CallbackTurnMs);
        }

        /// <summary>Shows a passing message through newMessageFn.</summary>
        public static void displayMessage(string text)
        {
            newMessageFn?.Invoke(text, 0);
        }

        /// <summary>
        /// The value's text without its quotes; for an object, the values of its properties in
        /// order, comma-separated ({"a":"LIVE_1","b":{"c":2}} gives LIVE_1,2).
        /// </summary>
        public static string extractValueString(string value)
        {
            value = (value ?? "").Trim();
            if (value.StartsWith("{"))
                return string.Join(",", JObject.Parse(value).Descendants().OfType<JValue>()
                    .Select(leaf => leaf.Type == JTokenType.String ? (string)leaf : leaf.ToString(Formatting.None)));
            return value.Length >= 2 && value.StartsWith("\"") && value.EndsWith("\"") ? value.Substring(1, value.Length - 2) : value;
        }

        /// <summary>The top or left edge of a layer from its centre and size: pos - size / 2.</summary>
        public static int calculatePos(int pos, int size)
        {
            return pos - size / 2;
        }

        /// <summary>1 when the value is true, quoted or not, else 0.</summary>
        public static ushort isValueTrue(string value)
        {
            return (ushort)(string.Equals(extractValueString(value), "true", StringComparison.OrdinalIgnoreCase) ? 1 : 0);
        }

        /// <summary>1 when the value is false, quoted or not, else 0.</summary>
        public static ushort isValueFalse(string value)
        {
            return (ushort)(string.Equals(extractValueString(value), "false", StringComparison.OrdinalIgnoreCase) ? 1 : 0);
        }

        /// <summary>The value as a signed number, quoted or not; 0 when it is none.</summary>
        public static int getSignedValueFromString(string value)
        {
            int.TryParse(extractValueString(value), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out int number);
            return number;
        }
    }
}
