using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using Device;
using libAnalogway.Connection;
using Xunit;

namespace Tests
{
    [CollectionDefinition("bench")]
    public class BenchCollection : ICollectionFixture<Bench> { }

    /// <summary>
    /// The device stand-in on its port and the host program of Host/host.json, connected and
    /// started as a user starts them. The library is static, so every test that needs the device
    /// shares this one.
    /// </summary>
    public class Bench
    {
        public const int WakeOnLanPort = 40009;
        public readonly DeviceServer Device;
        public readonly Rig Rig;
        /// <summary>A second program, tests/inputs.json: 005 for IN_65 and IN_66.</summary>
        public readonly Rig HighInputs;
        readonly ConcurrentQueue<string> received = new ConcurrentQueue<string>();

        public Bench()
        {
            Environment.SetEnvironmentVariable(WoL.TargetSetting, "127.0.0.1:" + WakeOnLanPort);
            Device = new DeviceServer(Path.Combine(AppContext.BaseDirectory, "device.json"));
            Device.Received += line => received.Enqueue(line);
            Device.Start();
            Rig = new Rig("host.json");
            HighInputs = new Rig("inputs.json");
            int mark = Rig.Mark();
            Rig.Send("MAIN.ENABLEMODULE 1");
            WaitStarted(mark);
        }

        /// <summary>Waits for the device to be ready and every module's refresh to be done.</summary>
        public void WaitStarted(int mark, int timeoutMs = 15000)
        {
            Rig.Saw(mark, "MAIN.DEVICEREADY", "1", timeoutMs);
            Thread.Sleep(500);
            Rig.WaitFor("MAIN.INITIALIZING_FB", "0", 60000);
        }

        public int ReceivedMark()
        {
            return received.Count;
        }

        /// <summary>Waits until the device received a line holding every part, after the mark.</summary>
        public string Received(int mark, params string[] parts)
        {
            Func<string> find = () => received.Skip(mark).FirstOrDefault(line => parts.All(line.Contains));
            Rig.Until(() => find() != null, 8000);
            Assert.True(find() != null, "device did not receive " + string.Join(" ", parts));
            return find();
        }

        /// <summary>Waits until the device has received nothing for a second.</summary>
        public void WaitQuiet()
        {
            int count;
            do
            {
                count = received.Count;
                Thread.Sleep(1000);
            }
            while (received.Count != count);
        }

        public int CountReceived(int mark, params string[] parts)
        {
            return received.Skip(mark).Count(line => parts.All(line.Contains));
        }

        /// <summary>Sets values on the device as its console does: pairs of path and JSON.</summary>
        public void Set(params string[] pathsAndValues)
        {
            for (int i = 0; i < pathsAndValues.Length; i += 2)
                Device.Set(pathsAndValues[i], pathsAndValues[i + 1]);
        }
    }
}
