/*
 * Checks the shared inputs module against the bench's simulated device, where inputs whose scope
 * is GLOBAL fill up to sixteen slots. A refresh asks for the scope of all 256 inputs and rebuilds
 * the slots in input order. Scope changes pushed by the device add or remove slots one at a time.
 * Each slot mirrors its input's status and forwards slot commands to that input. Tests set changed
 * scopes and properties back, so the shared device returns to IN_2 and IN_4 being global.
 */
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>006: the device shares IN_2 and IN_4 (scope GLOBAL), in slots 1 and 2.</summary>
    [Collection("bench")]
    public class InputsSharedTests
    {
        /// <summary>
        /// Prefix of IN_2, the input held in slot 1.
        /// </summary>
        const string In2 = "DeviceObject/$input/@items/IN_2/";
        readonly Bench bench;
        readonly Rig rig;

        public InputsSharedTests(Bench bench)
        {
            this.bench = bench;
            rig = bench.Rig;
        }

        /// <summary>
        /// Builds the path of an input's scope in the device's current preconfiguration.
        /// </summary>
        static string Scope(int input)
        {
            return "DeviceObject/preconfig/inputs/current/$input/@items/IN_" + input + "/status/@props/scope";
        }

        /// <summary>Refreshes and waits for the slots to be rebuilt in the device's order.</summary>
        void Refresh()
        {
            int received = bench.ReceivedMark();
            rig.Press("INPUTSHARED.REFRESHINFOS");
            // IN_256 is the last scope request, so seeing it means the whole scan was sent; the
            // pause gives the answers time to arrive and the slots time to be rebuilt.
            bench.Received(received, "\"get\"", "IN_256/status/@props/scope");
            Thread.Sleep(1500);
        }

        [Fact]
        public void RefreshFindsTheGlobalInputs()
        {
            int received = bench.ReceivedMark();
            // A scope change pushed by the device changes the count at once, without a refresh.
            bench.Set(Scope(3), "\"GLOBAL\"");
            rig.WaitFor("INPUTSHARED.SHAREDINPUTCOUNT_FB", "3");
            bench.Device.Set(Scope(3), "\"LOCAL\"");
            rig.WaitFor("INPUTSHARED.SHAREDINPUTCOUNT_FB", "2");
            Refresh();
            bench.Received(received, "\"get\"", "share/@props/streamCount");
            // Waits for exactly 256 scope requests, one per input; the rebuilt slots then hold
            // IN_2 and IN_4, with slot 3 empty.
            Rig.Until(() => bench.CountReceived(received, "\"get\"", "status/@props/scope") >= 256, 5000);
            Assert.Equal(256, bench.CountReceived(received, "\"get\"", "status/@props/scope"));
            bench.Received(received, "\"get\"", "IN_256/status/@props/scope");
            rig.WaitFor("INPUTSHARED.LABEL_FB[1]", "Laptop");
            rig.WaitFor("INPUTSHARED.LABEL_FB[2]", "Spare");
            rig.WaitFor("INPUTSHARED.LABEL_FB[3]", "");
        }

        [Fact]
        public void SlotsFollowTheListAsItChanges()
        {
            // Removing IN_2 moves IN_4 up to slot 1 and blanks slot 2.
            bench.Set(Scope(2), "\"LOCAL\"");
            rig.WaitFor("INPUTSHARED.SHAREDINPUTCOUNT_FB", "1");
            rig.WaitFor("INPUTSHARED.LABEL_FB[1]", "Spare");
            rig.WaitFor("INPUTSHARED.LABEL_FB[2]", "");
            // Pushed changes are appended in arrival order, so IN_3 then IN_2 take slots 2 and 3,
            // not their input order.
            bench.Set(Scope(3), "\"GLOBAL\"", Scope(2), "\"GLOBAL\"");
            rig.WaitFor("INPUTSHARED.SHAREDINPUTCOUNT_FB", "3");
            rig.WaitFor("INPUTSHARED.LABEL_FB[2]", "Camera");
            rig.WaitFor("INPUTSHARED.LABEL_FB[3]", "Laptop");

            // Sixteen shared inputs fill every slot; when one leaves, slot 16 is blanked too.
            for (int input = 5; input <= 17; input++)
                bench.Set(Scope(input), "\"GLOBAL\"");
            // Three shared inputs plus IN_5 to IN_17 make 16, so IN_17 sits in the last slot.
            rig.WaitFor("INPUTSHARED.SHAREDINPUTCOUNT_FB", "16", 10000);
            bench.Set("DeviceObject/$input/@items/IN_17/control/@props/label", "\"Last\"");
            rig.WaitFor("INPUTSHARED.LABEL_FB[16]", "Last");
            bench.Set(Scope(17), "\"LOCAL\"");
            rig.WaitFor("INPUTSHARED.SHAREDINPUTCOUNT_FB", "15", 10000);
            rig.WaitFor("INPUTSHARED.LABEL_FB[16]", "");

            for (int input = 5; input <= 16; input++)
                bench.Set(Scope(input), "\"LOCAL\"");
            bench.Set(Scope(3), "\"LOCAL\"");
            // Only a refresh restores input order, with IN_2 back in slot 1 and IN_4 in slot 2.
            Refresh();
            rig.WaitFor("INPUTSHARED.LABEL_FB[1]", "Laptop");
            rig.WaitFor("INPUTSHARED.LABEL_FB[2]", "Spare");
        }

        [Fact]
        public void EachSlotShowsItsInputsFeedback()
        {
            // Slot 1 shows IN_2's status as held by the bench, and slot 2's input IN_4 reads
            // unavailable but keeps its label.
            rig.WaitFor("INPUTSHARED.AVAILABLE_FB[1]", "1");
            rig.WaitFor("INPUTSHARED.SIGNALPRESENCE_FB[1]", "1");
            rig.WaitFor("INPUTSHARED.FORMAT_FB[1]", "2160p30");
            rig.WaitFor("INPUTSHARED.HDCP_FB[1]", "1");
            rig.WaitFor("INPUTSHARED.SIGNALWIDTH_FB[1]", "3840");
            rig.WaitFor("INPUTSHARED.SIGNALHEIGHT_FB[1]", "2160");
            rig.WaitFor("INPUTSHARED.USEDINPREVIEW_FB[1]", "1");
            rig.WaitFor("INPUTSHARED.CAPABILITIES_FB[1]", "4K60");
            rig.WaitFor("INPUTSHARED.AVAILABLE_FB[2]", "0");
            rig.WaitFor("INPUTSHARED.LABEL_FB[2]", "Spare");
            // Freeze and signal width pushed for IN_4 reach slot 2, and both are set back
            // afterwards.
            bench.Set("DeviceObject/$input/@items/IN_4/control/@props/freeze", "true",
                "DeviceObject/$input/@items/IN_4/$plug/@items/1/status/signal/@props/formatWidth", "640");
            rig.WaitFor("INPUTSHARED.FROZEN_FB[2]", "1");
            rig.WaitFor("INPUTSHARED.SIGNALWIDTH_FB[2]", "640");
            bench.Set("DeviceObject/$input/@items/IN_4/control/@props/freeze", "false",
                "DeviceObject/$input/@items/IN_4/$plug/@items/1/status/signal/@props/formatWidth", "0");
            rig.WaitFor("INPUTSHARED.FROZEN_FB[2]", "0");
        }

        [Fact]
        public void SnapshotUrlsFollowThePrefix()
        {
            // The prefix takes effect through the refresh. Each URL is the prefix plus
            // snapshots/inputs/ and the slot's input number.
            rig.Send("INPUTSHARED.URLPREFIX[1] http://10.0.0.5/");
            Refresh();
            rig.WaitFor("INPUTSHARED.INPUTVAL_FB[1]", "2");
            rig.WaitFor("INPUTSHARED.INPUTURL_FB[1]", "http://10.0.0.5/snapshots/inputs/2");
            rig.WaitFor("INPUTSHARED.INPUTVAL_FB[2]", "4");
            rig.WaitFor("INPUTSHARED.INPUTURL_FB[2]", "http://10.0.0.5/snapshots/inputs/4");
        }

        [Fact]
        public void CommandsAddressTheSlotsInput()
        {
            int received = bench.ReceivedMark(), mark = rig.Mark();
            rig.Press("INPUTSHARED.HDCPDEFAULT_CMD[1]");
            bench.Received(received, "\"replace\"", "IN_2/$plug/@items/1/control/@props/enableHdcp", "\"DEFAULT\"");
            // IN_4 is unavailable, so the toggle is refused with an error message and nothing
            // reaches the device.
            rig.Press("INPUTSHARED.HDCPTOGGLE_CMD[2]");
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayInputsShared-ERROR: This input is not available: Input  4");
            Assert.Equal(0, bench.CountReceived(received, "IN_4/$plug/@items/1/control"));

            rig.Press("INPUTSHARED.FREEZETOGGLE_CMD[1]");
            rig.WaitFor("INPUTSHARED.FROZEN_FB[1]", "1");
            rig.Press("INPUTSHARED.FREEZETOGGLE_CMD[1]");
            rig.WaitFor("INPUTSHARED.FROZEN_FB[1]", "0");
            rig.Press("INPUTSHARED.BACKUPENABLEAUTOMODE_CMD[1]");
            rig.WaitFor("INPUTSHARED.BACKUPAUTOMODEENABLED_FB[1]", "1");
            rig.Press("INPUTSHARED.BACKUPENABLEMANUALMODE_CMD[1]");
            rig.WaitFor("INPUTSHARED.BACKUPAUTOMODEENABLED_FB[1]", "0");
            // Backup slot 4 is sent as xSelectSlot 3, one lower, and the mode feedback reads 4.
            rig.Send("INPUTSHARED.BACKUPSLOT_CMD[1] 4");
            bench.Received(received, "\"replace\"", "IN_2/backup/control/@props/xSelectSlot", "\"3\"");
            rig.WaitFor("INPUTSHARED.BACKUPMODE_FB[1]", "4");
            rig.Send("INPUTSHARED.BACKUPSLOT_CMD[1] 0");

            // An active source that is held in a slot gives its input number and that slot's
            // label, while an input outside the slots reads back as its raw name.
            bench.Set(In2 + "backup/status/@props/activeSource", "\"IN_4\"");
            rig.WaitFor("INPUTSHARED.BACKUPSOURCE_FB[1]", "4");
            rig.WaitFor("INPUTSHARED.ACTIVESOURCE_FB[1]", "Spare");
            bench.Set(In2 + "backup/status/@props/activeSource", "\"IN_3\"");
            rig.WaitFor("INPUTSHARED.ACTIVESOURCE_FB[1]", "IN_3");

            received = bench.ReceivedMark();
            // Disabling backup drops the mode to 0, and enabling it again brings back the selected
            // slot, 4.
            bench.Set(In2 + "backup/control/@props/enable", "false");
            rig.WaitFor("INPUTSHARED.BACKUPMODE_FB[1]", "0");
            bench.Set(In2 + "backup/control/@props/enable", "true");
            rig.WaitFor("INPUTSHARED.BACKUPMODE_FB[1]", "4");
            Assert.Equal(0, bench.CountReceived(received, "IN_1/backup/control/@props/xSelectSlot"));

            // xSelectSlot 1 reads as mode 2, the value plus one.
            bench.Set(In2 + "backup/status/@props/activeSource", "\"IN_2\"", In2 + "backup/control/@props/xSelectSlot", "\"1\"");
            rig.WaitFor("INPUTSHARED.BACKUPMODE_FB[1]", "2");
        }
    }
}
