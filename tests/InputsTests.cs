/*
 * Drives the inputs module through the shared bench. Each test presses or sends program signals
 * through rig, sets device values with bench.Set, then waits for feedback or checks which request
 * frames bench recorded. Feedback index n belongs to input IN_(n+1), so In2 is the device path
 * behind index 1. Tests that change device values set them back before returning, because every
 * class in the "bench" collection shares one device and one program, and later tests start by
 * waiting on the same starting values. Absence checks take a received mark first and sleep
 * briefly, so that late frames would still be counted.
 */
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>005, with INPUTOFFSET 1 and INPUTCOUNT 3: IN_2, IN_3 and IN_4 at indexes 1 to 3.</summary>
    [Collection("bench")]
    public class InputsTests
    {
        /// <summary>
        /// Prefix of every IN_2 path; with the offset of 1 these values drive feedback index 1.
        /// </summary>
        const string In2 = "DeviceObject/$input/@items/IN_2/";
        readonly Bench bench;
        readonly Rig rig;

        /// <summary>
        /// xUnit passes in the single Bench of the "bench" collection, so the device, the program
        /// and the recorded frames are shared with the other classes in it, which xUnit runs one
        /// after another rather than in parallel.
        /// </summary>
        public InputsTests(Bench bench)
        {
            this.bench = bench;
            rig = bench.Rig;
        }

        [Fact]
        public void RefreshAsksForItsInputsAndTheDetailsOfAvailableOnes()
        {
            // IN_2 and IN_3 report available and IN_4 does not; the control requests checked below
            // depend on this split.
            rig.WaitFor("INPUTS.AVAILABLE_FB[1]", "1");
            rig.WaitFor("INPUTS.AVAILABLE_FB[2]", "1");
            rig.WaitFor("INPUTS.AVAILABLE_FB[3]", "0");
            // The Received and CountReceived calls that take this mark ignore frames recorded
            // before it.
            int received = bench.ReceivedMark();
            rig.Press("INPUTS.REFRESHINFOS");
            foreach (var input in new[] { "IN_2", "IN_3", "IN_4" })
                bench.Received(received, "\"get\"", input + "/$plug/@items/1/status/@props/isAvailable");
            // The closing quote pins the path to end at control, so a request for a deeper path
            // under control would not match. IN_3 is available and gets its control read.
            bench.Received(received, "\"get\"", "IN_3/control\"");
            // The half-second wait lets any unwanted request arrive before the zero counts are
            // taken.
            Thread.Sleep(500);
            // IN_1 and IN_5 fall just outside indexes 1 to 3, so the refresh asks nothing of them.
            Assert.Equal(0, bench.CountReceived(received, "IN_1/$plug"));
            Assert.Equal(0, bench.CountReceived(received, "IN_5/$plug"));
            // IN_4 is asked for its availability above, but because it is unavailable its control
            // is not read.
            Assert.Equal(0, bench.CountReceived(received, "\"get\"", "IN_4/control\""));
        }

        [Fact]
        public void SignalFeedbackFollowsThePlugStatusAndItsChanges()
        {
            // Prefix of the signal status of IN_2's first plug.
            const string signal = In2 + "$plug/@items/1/status/signal/@props/";
            rig.WaitFor("INPUTS.SIGNALPRESENCE_FB[1]", "1");
            rig.WaitFor("INPUTS.FORMAT_FB[1]", "2160p30");
            rig.WaitFor("INPUTS.HDCP_FB[1]", "1");
            rig.WaitFor("INPUTS.OUTOFCAPABILITIES_FB[1]", "0");
            rig.WaitFor("INPUTS.SIGNALWIDTH_FB[1]", "3840");
            rig.WaitFor("INPUTS.SIGNALHEIGHT_FB[1]", "2160");
            // One call changes every signal value: HDCP "INACTIVE" gives 0, outOfCapability true
            // gives 1, and isValid false drops signal presence to 0.
            bench.Set(signal + "formatName", "\"1080p50\"", signal + "formatWidth", "1920", signal + "formatHeight", "1080",
                signal + "isHdcp", "\"INACTIVE\"", signal + "outOfCapability", "true", signal + "isValid", "false");
            rig.WaitFor("INPUTS.FORMAT_FB[1]", "1080p50");
            rig.WaitFor("INPUTS.SIGNALWIDTH_FB[1]", "1920");
            rig.WaitFor("INPUTS.SIGNALHEIGHT_FB[1]", "1080");
            rig.WaitFor("INPUTS.HDCP_FB[1]", "0");
            rig.WaitFor("INPUTS.OUTOFCAPABILITIES_FB[1]", "1");
            rig.WaitFor("INPUTS.SIGNALPRESENCE_FB[1]", "0");
            // Puts back the starting signal, 2160p30 with HDCP on; "HDCP_1X" reads back as 1.
            bench.Set(signal + "formatName", "\"2160p30\"", signal + "formatWidth", "3840", signal + "formatHeight", "2160",
                signal + "isHdcp", "\"HDCP_1X\"", signal + "outOfCapability", "false", signal + "isValid", "true");
            rig.WaitFor("INPUTS.SIGNALPRESENCE_FB[1]", "1");
        }

        [Fact]
        public void FreezeLabelUseAndCapabilityFeedback()
        {
            // LABEL_FB[2] shows IN_3's label, so the index and the input number differ by one
            // throughout.
            rig.WaitFor("INPUTS.LABEL_FB[1]", "Laptop");
            rig.WaitFor("INPUTS.LABEL_FB[2]", "Camera");
            rig.WaitFor("INPUTS.FROZEN_FB[2]", "1");
            rig.WaitFor("INPUTS.USEDINPREVIEW_FB[1]", "1");
            rig.WaitFor("INPUTS.USEDINPROGRAM_FB[1]", "0");
            rig.WaitFor("INPUTS.CAPABILITIES_FB[2]", "1080p60");
            // Capability is read from the preconfig copy of the input, not from $input, so that
            // path is written in full.
            bench.Set(In2 + "control/@props/label", "\"Podium\"", In2 + "status/@props/isOnProgram", "true",
                "DeviceObject/preconfig/inputs/current/$input/@items/IN_2/status/@props/capability", "\"8K\"");
            rig.WaitFor("INPUTS.LABEL_FB[1]", "Podium");
            rig.WaitFor("INPUTS.USEDINPROGRAM_FB[1]", "1");
            rig.WaitFor("INPUTS.CAPABILITIES_FB[1]", "8K");
            // Restores label, program use and capability; only the label is awaited before the
            // test ends.
            bench.Set(In2 + "control/@props/label", "\"Laptop\"", In2 + "status/@props/isOnProgram", "false",
                "DeviceObject/preconfig/inputs/current/$input/@items/IN_2/status/@props/capability", "\"4K60\"");
            rig.WaitFor("INPUTS.LABEL_FB[1]", "Laptop");
        }

        [Fact]
        public void HdcpCommandsAreSentUnlessTheInputIsUnavailable()
        {
            rig.WaitFor("INPUTS.HDCP_FB[1]", "1");
            // received counts frames the device got, while mark counts signal changes the program
            // made.
            int received = bench.ReceivedMark(), mark = rig.Mark();
            rig.Press("INPUTS.HDCPDEFAULT_CMD[1]");
            bench.Received(received, "\"replace\"", "IN_2/$plug/@items/1/control/@props/enableHdcp", "\"DEFAULT\"");
            // HDCP_FB[1] reads 1, so the toggle sends NONE, the off value.
            rig.Press("INPUTS.HDCPTOGGLE_CMD[1]");
            bench.Received(received, "\"replace\"", "IN_2/$plug/@items/1/control/@props/enableHdcp", "\"NONE\"");
            // Index 3 is IN_4, which reports unavailable. The command is refused with an error
            // that names the index rather than the IN number, and no plug frame for IN_4 goes out.
            rig.Press("INPUTS.HDCPTOGGLE_CMD[3]");
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayInputs-ERROR: -[HdcpToggle_Cmd] This input is not available: Input  3");
            Assert.Equal(0, bench.CountReceived(received, "IN_4/$plug/@items/1/control"));
        }

        [Fact]
        public void FreezeToggleSendsTheOppositeAndFollowsTheDevice()
        {
            // Starting from unfrozen, the first toggle must send true.
            rig.WaitFor("INPUTS.FROZEN_FB[1]", "0");
            int received = bench.ReceivedMark();
            rig.Press("INPUTS.FREEZETOGGLE_CMD[1]");
            bench.Received(received, "\"replace\"", "IN_2/control/@props/freeze", "true");
            rig.WaitFor("INPUTS.FROZEN_FB[1]", "1");
            // The second press sends the opposite because the feedback now reads 1, which leaves
            // IN_2 unfrozen as before.
            rig.Press("INPUTS.FREEZETOGGLE_CMD[1]");
            rig.WaitFor("INPUTS.FROZEN_FB[1]", "0");
        }

        [Fact]
        public void BackupModeCommandsAndFeedback()
        {
            int received = bench.ReceivedMark();
            rig.Press("INPUTS.BACKUPENABLEAUTOMODE_CMD[1]");
            bench.Received(received, "\"replace\"", "IN_2/backup/control/@props/enableAutoSelect", "true");
            // Auto mode shows as 1 once the device has taken enableAutoSelect.
            rig.WaitFor("INPUTS.BACKUPAUTOMODEENABLED_FB[1]", "1");
            rig.Press("INPUTS.BACKUPENABLEMANUALMODE_CMD[1]");
            // Manual mode turns auto off but leaves backup itself enabled.
            rig.WaitFor("INPUTS.BACKUPAUTOMODEENABLED_FB[1]", "0");
            rig.WaitFor("INPUTS.BACKUPMODEENABLED_FB[1]", "1");
            bench.Set(In2 + "backup/control/@props/enable", "false");
            rig.WaitFor("INPUTS.BACKUPMODEENABLED_FB[1]", "0");
            // With backup disabled, the combined mode reads 0 whatever slot is selected.
            rig.WaitFor("INPUTS.BACKUPMODE_FB[1]", "0");
            bench.Set(In2 + "backup/control/@props/enable", "true");
            rig.WaitFor("INPUTS.BACKUPMODEENABLED_FB[1]", "1");
            // With backup enabled again and slot "1" selected, the mode reads 2, which is the slot
            // plus one.
            rig.WaitFor("INPUTS.BACKUPMODE_FB[1]", "2");
        }

        [Fact]
        public void BackupSlotAndActiveSource()
        {
            int received = bench.ReceivedMark();
            // Command values are one above the device slot: 3 goes out as "2", and the feedback
            // reports 3.
            rig.Send("INPUTS.BACKUPSLOT_CMD[1] 3");
            bench.Received(received, "\"replace\"", "IN_2/backup/control/@props/xSelectSlot", "\"2\"");
            rig.WaitFor("INPUTS.BACKUPMODE_FB[1]", "3");
            bench.Set(In2 + "backup/status/@props/activeSource", "\"IN_3\"");
            // BACKUPSOURCE_FB carries the number in the source name, 3 for IN_3. ACTIVESOURCE_FB
            // shows IN_3's cached label, the one LABEL_FB[2] holds.
            rig.WaitFor("INPUTS.BACKUPSOURCE_FB[1]", "3");
            rig.WaitFor("INPUTS.ACTIVESOURCE_FB[1]", "Camera");
            bench.Set(In2 + "backup/status/@props/activeSource", "\"IN_1\"");
            // IN_1 is outside this block, so no label is cached for it and the raw name is shown.
            rig.WaitFor("INPUTS.ACTIVESOURCE_FB[1]", "IN_1");
            // Puts back IN_2 as its own source with slot "1", the starting backup state.
            bench.Set(In2 + "backup/status/@props/activeSource", "\"IN_2\"", In2 + "backup/control/@props/xSelectSlot", "\"1\"");
            rig.WaitFor("INPUTS.BACKUPMODE_FB[1]", "2");

            // A second block, IN_65 and IN_66, caches its labels at its own indexes.
            bench.Set("DeviceObject/$input/@items/IN_65/control/@props/label", "\"Far\"",
                "DeviceObject/$input/@items/IN_66/backup/status/@props/activeSource", "\"IN_65\"");
            bench.HighInputs.WaitFor("INPUTS.LABEL_FB[1]", "Far");
            // IN_66 looks up IN_65 in its own block's cache, so it shows Far rather than the raw
            // name.
            bench.HighInputs.WaitFor("INPUTS.ACTIVESOURCE_FB[2]", "Far");
        }

        [Fact]
        public void BackupSlotEncodingBothWays()
        {
            int received = bench.ReceivedMark();
            // 1 stands for no slot and is sent as "NONE"; 4 below maps to "3".
            rig.Send("INPUTS.BACKUPSLOT_CMD[1] 1");
            bench.Received(received, "\"replace\"", "IN_2/backup/control/@props/xSelectSlot", "\"NONE\"");
            rig.WaitFor("INPUTS.BACKUPMODE_FB[1]", "1");
            rig.Send("INPUTS.BACKUPSLOT_CMD[1] 4");
            bench.Received(received, "\"replace\"", "IN_2/backup/control/@props/xSelectSlot", "\"3\"");
            rig.WaitFor("INPUTS.BACKUPMODE_FB[1]", "4");
            // A fresh mark, so the frames of the two commands above are not counted.
            received = bench.ReceivedMark();
            // 0 sends nothing; the 300 ms wait gives a stray frame time to be recorded.
            rig.Send("INPUTS.BACKUPSLOT_CMD[1] 0");
            Thread.Sleep(300);
            Assert.Equal(0, bench.CountReceived(received, "\"replace\"", "xSelectSlot"));
            // Restores slot "1", which reads as mode 2.
            bench.Set(In2 + "backup/control/@props/xSelectSlot", "\"1\"");
            rig.WaitFor("INPUTS.BACKUPMODE_FB[1]", "2");
        }

        [Fact]
        public void RepliesOutsideTheModuleRangeAreIgnored()
        {
            // Spare is IN_4's starting label, at index 3.
            rig.WaitFor("INPUTS.LABEL_FB[3]", "Spare");
            // IN_1 sits at index 0 and IN_5 at index 4, both outside 1 to 3. IN_4, which is inside
            // the range, is set in the same call, and its label is awaited before the others are
            // checked.
            bench.Set("DeviceObject/$input/@items/IN_1/control/@props/label", "\"Outside\"",
                "DeviceObject/$input/@items/IN_5/control/@props/label", "\"Beyond\"",
                "DeviceObject/$input/@items/IN_4/control/@props/label", "\"Store\"");
            rig.WaitFor("INPUTS.LABEL_FB[3]", "Store");
            // Indexes 1 and 2 keep their labels. Index 4 stays empty because INPUTCOUNT 3 gives
            // the module no slot for IN_5.
            Assert.Equal(new[] { "Laptop", "Camera", "Store", "" },
                new[] { rig.Program.Get("INPUTS.LABEL_FB[1]"), rig.Program.Get("INPUTS.LABEL_FB[2]"), rig.Program.Get("INPUTS.LABEL_FB[3]"), rig.Program.Get("INPUTS.LABEL_FB[4]") });
            // Restores the labels of IN_1 and IN_4.
            bench.Set("DeviceObject/$input/@items/IN_1/control/@props/label", "\"Lectern\"",
                "DeviceObject/$input/@items/IN_4/control/@props/label", "\"Spare\"");
            rig.WaitFor("INPUTS.LABEL_FB[3]", "Spare");
        }
    }
}
