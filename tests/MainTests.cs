/*
 * Exercises the main module's link and device-level commands: enabling the module, losing and
 * regaining the connection, the ready poll and start-up sequence, messages, shutdown and reboot,
 * wake-on-LAN packets, and a change of address. Each test reads program signals through rig, sets
 * device state through bench.Device, and uses marks so that only signal changes and frames after a
 * given point count. Tests that stop the device or change its address end by waiting for CONNECTED
 * and WaitStarted, so the next test finds a working link.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using libAnalogway;
using Xunit;

namespace Tests
{
    [Collection("bench")]
    public class MainTests
    {
        readonly Bench bench;
        readonly Rig rig;

        public MainTests(Bench bench)
        {
            this.bench = bench;
            rig = bench.Rig;
        }

        [Fact]
        public void ConnectsDisconnectsAndReconnectsAfterALostLink()
        {
            rig.Send("MAIN.ENABLEMODULE 0");
            // Disabling the module drops the link: CONNECTED, the connection message and
            // DEVICEREADY all go to their off values.
            rig.WaitFor("MAIN.CONNECTED", "0");
            rig.WaitFor("MAIN.MESSAGE", "Connection state:  Disconnected");
            rig.WaitFor("MAIN.DEVICEREADY", "0");
            int mark = rig.Mark();
            rig.Send("MAIN.ENABLEMODULE 1");
            // Saw only looks after the mark, so an older connected message does not count.
            rig.Saw(mark, "MAIN.MESSAGE", "Connection state:  Connected");
            bench.WaitStarted(mark);

            mark = rig.Mark();
            // Stopping the device loses the link from the device side; the program reports this
            // and connects again once the device is back.
            bench.Device.Stop();
            rig.WaitFor("MAIN.CONNECTED", "0");
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayMain-WARN: Could not connect to 127.0.0.1");
            bench.Device.Start();
            // The longer wait covers the time until the program's next attempt finds the device
            // running.
            rig.WaitFor("MAIN.CONNECTED", "1", 12000);
            bench.WaitStarted(mark);
        }

        [Fact]
        public void PollsReadyThenConfiguresAndStartsTheModules()
        {
            int refreshes = 0;
            var probe = new libAnalogway.parser.CallbackRegister { name = "probe" };
            // The register only counts refresh calls; Interlocked is used because the library
            // calls it from another thread.
            probe.retrieveInfoFn = () => Interlocked.Increment(ref refreshes);
            AnalogwayInterface.addFunctionRegister(probe);
            rig.Send("MAIN.ENABLEMODULE 0");
            rig.WaitFor("MAIN.DEVICEREADY", "0");
            // With ready false, the program must keep polling and hold off the start-up.
            bench.Device.Set("DeviceObject/system/@props/ready", "false");

            int mark = rig.Mark(), received = bench.ReceivedMark();
            rig.Send("MAIN.ENABLEMODULE 1");
            // Two ready reads within 7 seconds show that the poll repeats, while DEVICEREADY stays
            // 0 and no wake-on-LAN request goes out.
            Rig.Until(() => bench.CountReceived(received, "system/@props/ready") >= 2, 7000);
            Assert.Equal("0", rig.Program.Get("MAIN.DEVICEREADY"));
            Assert.Equal(0, bench.CountReceived(received, "wakeOnLan"));

            // Once ready turns true, the start-up runs: the wake-on-LAN option and request are
            // sent, the follower count arrives, initialization is signalled, progress reaches 100,
            // and registered refresh functions are called.
            bench.Device.Set("DeviceObject/system/@props/ready", "true");
            bench.WaitStarted(mark);
            bench.Received(received, "shutdown/option/cmd/@props/wakeOnLan", "true");
            bench.Received(received, "shutdown/option/cmd/@props/xRequest", "true");
            rig.WaitFor("MAIN.NBFOLLOWER_FB", "2");
            rig.Saw(mark, "MAIN.INITIALIZING_FB", "1");
            rig.WaitFor("MAIN.INITPROGRESS_FB", "100");
            Assert.True(refreshes >= 1);
            // After a further 5.5 seconds the count is still two, so polling stopped once the
            // device reported ready.
            Thread.Sleep(5500);
            Assert.Equal(2, bench.CountReceived(received, "system/@props/ready"));
        }

        [Fact]
        public void ShowsTheDeviceInformation()
        {
            // These four values come from the device's own status and appear without any action.
            rig.WaitFor("MAIN.UPDATERVERSION", "3.2.1");
            rig.WaitFor("MAIN.WEBAPPVERSION", "5.0.4");
            rig.WaitFor("MAIN.DEVICEMACADDRESS", "00:0B:2A:10:20:30");
            rig.WaitFor("MAIN.DEVICESERIALNB", "SN-0001234");
        }

        [Fact]
        public void MessagesClearAfterNineSecondsUnlessPermanent()
        {
            // Waits for a quiet bench, so that another message does not replace the one checked
            // below.
            bench.WaitQuiet();
            // A get for a path the device lacks makes it reply with an error, which the library
            // shows in MAIN.MESSAGE.
            AnalogwayInterface.send(AnalogwayInterface.buildGetFunction("DeviceObject/nothing"));
            rig.WaitFor("MAIN.MESSAGE", "ANALOGWAY-ERROR. Msg:Path not found: DeviceObject/nothing");
            // The message is still shown after 8 seconds and is cleared within 2.5 more, so the
            // clear falls between 8 and 10.5 seconds.
            Thread.Sleep(8000);
            Assert.Equal("ANALOGWAY-ERROR. Msg:Path not found: DeviceObject/nothing", rig.Program.Get("MAIN.MESSAGE"));
            rig.WaitFor("MAIN.MESSAGE", "", 2500);

            // The second argument 1 keeps the message, which is still shown after 10 seconds.
            AnalogwayInterface.newMessageFn("Kept", 1);
            rig.WaitFor("MAIN.MESSAGE", "Kept");
            Thread.Sleep(10000);
            Assert.Equal("Kept", rig.Program.Get("MAIN.MESSAGE"));
        }

        [Fact]
        public void ShutdownAndRebootReachTheDevice()
        {
            int received = bench.ReceivedMark();
            rig.Press("MAIN.SHUTDOWN");
            bench.Received(received, "\"replace\"", "shutdown/cmd/@props/xRequest", "\"SHUTDOWN\"");
            rig.Press("MAIN.REBOOT");
            bench.Received(received, "\"replace\"", "shutdown/cmd/@props/xRequest", "\"REBOOT\"");
            // Both requests reach the device, and the later REBOOT is the value it holds in the
            // end.
            Rig.Until(() => bench.Device.Get("DeviceObject/system/shutdown/cmd/@props/xRequest") == "\"REBOOT\"", 2000);
            Assert.Equal("\"REBOOT\"", bench.Device.Get("DeviceObject/system/shutdown/cmd/@props/xRequest"));
        }

        [Fact]
        public void WakeOnLanWakesTheDeviceAndItsFollowers()
        {
            // Listens on loopback at the bench's wake-on-LAN port, with a 5-second limit per
            // packet.
            using var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, Bench.WakeOnLanPort));
            udp.Client.ReceiveTimeout = 5000;
            // Neither value is a valid address: abc is given for the device and 12345 for follower
            // 2.
            rig.Send("MAIN.EXTERNMACADDRESS abc", "MAIN.FOLLOWERMACADDRESS[2] 12345");
            rig.Press("MAIN.WAKEONLAN");
            var macs = new List<string>();
            for (int i = 0; i < 6; i++)
            {
                IPEndPoint from = null;
                byte[] packet = udp.Receive(ref from);
                // A magic packet is 102 bytes: six 0xFF bytes, then the target address 16 times;
                // the first and last copies are compared.
                Assert.Equal(102, packet.Length);
                Assert.Equal("FFFFFFFFFFFF", System.Convert.ToHexString(packet, 0, 6));
                Assert.Equal(System.Convert.ToHexString(packet, 6, 6), System.Convert.ToHexString(packet, 96, 6));
                macs.Add(System.Convert.ToHexString(packet, 6, 6));
            }
            // Each target gets three packets. The device's come first and match DEVICEMACADDRESS
            // despite abc; one follower follows, and follower 2's invalid entry gets no packet.
            Assert.Equal(new[] { "000B2A102030", "000B2A102030", "000B2A102030", "000B2A102031", "000B2A102031", "000B2A102031" }, macs);
            udp.Client.ReceiveTimeout = 2500;
            // A seventh receive must time out, which the socket reports as a SocketException.
            Assert.Throws<SocketException>(() => { IPEndPoint from = null; udp.Receive(ref from); });
            // Gives follower 2 a valid address again for later tests.
            rig.Send("MAIN.FOLLOWERMACADDRESS[2] 00:0B:2A:10:20:32");
        }

        [Fact]
        public void ANewAddressIsUsedForTheNextConnection()
        {
            int mark = rig.Mark(), received = bench.ReceivedMark();
            // Changing the address drops the link; the new connection then asks for the device
            // status.
            rig.Send("MAIN.EXTERNIPADDRESS localhost");
            rig.Saw(mark, "MAIN.CONNECTED", "0");
            bench.Received(received, "\"get\"", "system/$device/@items/1/status/@props");
            bench.WaitStarted(mark);

            mark = rig.Mark();
            bench.Device.Stop();
            // The warning names the address now in use, which shows the change took effect.
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayMain-WARN: Could not connect to localhost");
            rig.Send("MAIN.EXTERNIPADDRESS 127.0.0.1");
            // The address is switched back while the device is down, and a later failed attempt
            // already names the new value.
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayMain-WARN: Could not connect to 127.0.0.1", 12000);
            bench.Device.Start();
            rig.WaitFor("MAIN.CONNECTED", "1", 12000);
            bench.WaitStarted(mark);
        }
    }
}
