// Stand-in for the video processor, not an emulation of it: a TCP server on 127.0.0.1 that holds
// the device state as one JSON tree (root "DeviceObject", one key a path segment), loaded from its
// data file. It answers {"op":"get","path":P} with {"op":"replace","path":P,"value":V} to the
// asking client, or {"op":"error",...} when P does not exist; it applies every
// {"op":"replace","path":P,"value":V} (creating missing keys) and sends it back to every client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Device
{
    public class DeviceServer
    {
        readonly JObject tree;
        readonly int port;
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;

        /// <summary>Raised with each line a client sends.</summary>
        public event Action<string> Received;

        public DeviceServer(string dataPath, int port = 10606)
        {
            tree = Parse(File.ReadAllText(dataPath));
            this.port = port;
        }

        static JObject Parse(string json)
        {
            return JObject.Load(new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None });
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var current = listener;
            new Thread(() => Accept(current)) { IsBackground = true }.Start();
        }

        /// <summary>Closes the listener and every link, as a device that goes down.</summary>
        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (var client in clients)
                    client.Dispose();
                clients.Clear();
            }
        }

        void Accept(TcpListener current)
        {
            try
            {
                while (true)
                {
                    var client = current.AcceptTcpClient();
                    lock (clients)
                        clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
        }

        void Serve(TcpClient client)
        {
            try
            {
                var reader = new StreamReader(client.GetStream(), new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0)
                        continue;
                    Received?.Invoke(line);
                    Handle(client, line);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
            }
            lock (clients)
                clients.Remove(client);
            client.Dispose();
        }

        void Handle(TcpClient client, string line)
        {
            JObject request;
            try
            {
                request = Parse(line);
            }
            catch (JsonException)
            {
                Write(client, Frame("error", "", "Not a JSON object") + "\n");
                return;
            }
            string path = (string)request["path"] ?? "";
            switch ((string)request["op"])
            {
                case "get":
                    JToken value = Find(path);
                    Write(client, (value == null ? Frame("error", path, "Path not found: " + path) : Frame("replace", path, value)) + "\n");
                    break;
                case "replace":
                    Set(path, (request["value"] ?? JValue.CreateNull()).ToString(Formatting.None));
                    break;
                default:
                    Write(client, Frame("error", path, "Unknown op") + "\n");
                    break;
            }
        }

        static string Frame(string op, string path, JToken value)
        {
            return new JObject { ["op"] = op, ["path"] = path, ["value"] = value }.ToString(Formatting.None);
        }

        /// <summary>Writes the pieces one after another, a moment apart, with no other frame between.</summary>
        static void Write(TcpClient client, params string[] pieces)
        {
            try
            {
                lock (client)
                    for (int i = 0; i < pieces.Length; i++)
                    {
                        if (i > 0)
                            Thread.Sleep(100);
                        byte[] bytes = Encoding.UTF8.GetBytes(pieces[i]);
                        client.GetStream().Write(bytes, 0, bytes.Length);
                    }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
        }

        /// <summary>The compact JSON at a path, or null when there is none.</summary>
        public string Get(string path)
        {
            return Find(path)?.ToString(Formatting.None);
        }

        JToken Find(string path)
        {
            lock (tree)
            {
                JToken node = tree;
                foreach (string key in path.Split('/'))
                {
                    node = (node as JObject)?[key];
                    if (node == null)
                        return null;
                }
                return node.DeepClone();
            }
        }

        /// <summary>Sets a value as the device itself would, and sends the change to every client.</summary>
        public void Set(string path, string json)
        {
            JToken value = Parse("{\"v\":" + json + "}")["v"];
            lock (tree)
            {
                string[] keys = path.Split('/');
                JObject node = tree;
                for (int i = 0; i < keys.Length - 1; i++)
                {
                    if (!(node[keys[i]] is JObject next))
                        node[keys[i]] = next = new JObject();
                    node = next;
                }
                node[keys[keys.Length - 1]] = value;
            }
            Broadcast(Frame("replace", path, value) + "\n");
        }

        /// <summary>Sends text as it is to every client, in as many writes as there are pieces.</summary>
        public void Broadcast(params string[] pieces)
        {
            TcpClient[] all;
            lock (clients)
                all = clients.ToArray();
            foreach (var client in all)
                Write(client, pieces);
        }
    }
}
