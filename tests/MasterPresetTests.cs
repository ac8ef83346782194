/*
 * Checks master preset recall, slot validity and labels, loading feedback, and the take. Loaded
 * drives the loading feedback by setting isLoading on the device for one slot and location, then
 * waiting for that location's PRESET_FB, so later steps know which preset sits in PREVIEW or
 * PROGRAM. Validity gates recall: slots 1 and 2 are valid and slot 3 is not. The take depends on
 * whether the preview preset is a shadow preset.
 */
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>008 with MASTERPRESETOFFSET 0: preset 1 is normal, 2 is a shadow preset, 3 is absent.</summary>
    [Collection("bench")]
    public class MasterPresetTests
    {
        /// <summary>
        /// Prefix of the load slots; the slot number and location are appended to it.
        /// </summary>
        const string Load = "DeviceObject/masterPresetBank/control/load/$slot/@items/";
        readonly Bench bench;
        readonly Rig rig;

        public MasterPresetTests(Bench bench)
        {
            this.bench = bench;
            rig = bench.Rig;
        }

        void Loaded(int preset, string location)
        {
            // location serves both as a path segment and as the start of the feedback name:
            // PREVIEW gives PREVIEWPRESET_FB.
            bench.Set(Load + preset + "/$preset/@items/" + location + "/@props/isLoading", "true");
            rig.WaitFor("MASTERPRESET." + location + "PRESET_FB", preset.ToString());
        }

        [Fact]
        public void RecallsLoadValidPresetsOnly()
        {
            int received = bench.ReceivedMark(), mark = rig.Mark();
            // With the offset at 0, slot numbers are used as they are: preset 1 goes to slot 1.
            rig.Send("MASTERPRESET.PREVIEWPRESET_CMD 1", "MASTERPRESET.PROGRAMPRESET_CMD 2");
            bench.Received(received, "\"replace\"", "masterPresetBank/control/load/$slot/@items/1/$preset/@items/PREVIEW/@props/xRequest", "true");
            bench.Received(received, "\"replace\"", "masterPresetBank/control/load/$slot/@items/2/$preset/@items/PROGRAM/@props/xRequest", "true");
            // Preset 3 is invalid, so the recall is refused with a message and no frame names slot
            // 3.
            rig.Send("MASTERPRESET.PREVIEWPRESET_CMD 3");
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayMasterPreset-ERROR: Preset is not available ");
            Assert.Equal(0, bench.CountReceived(received, "$slot/@items/3/"));
        }

        [Fact]
        public void ValidityAndLabelsOfTheSlots()
        {
            rig.WaitFor("MASTERPRESET.VALID_FB[1]", "1");
            rig.WaitFor("MASTERPRESET.VALID_FB[2]", "1");
            rig.WaitFor("MASTERPRESET.VALID_FB[3]", "0");
            rig.WaitFor("MASTERPRESET.LABEL_FB[2]", "Break");
            bench.Set("DeviceObject/masterPresetBank/$bank/@items/2/control/@props/label", "\"Lunch\"");
            rig.WaitFor("MASTERPRESET.LABEL_FB[2]", "Lunch");
            bench.Set("DeviceObject/masterPresetBank/$bank/@items/2/status/@props/isValid", "false");
            rig.WaitFor("MASTERPRESET.VALID_FB[2]", "0");
            // Label and validity are put back together, and the validity feedback is awaited.
            bench.Set("DeviceObject/masterPresetBank/$bank/@items/2/control/@props/label", "\"Break\"",
                "DeviceObject/masterPresetBank/$bank/@items/2/status/@props/isValid", "true");
            rig.WaitFor("MASTERPRESET.VALID_FB[2]", "1");
        }

        [Fact]
        public void LoadingSetsTheLocationAndRecalling()
        {
            Loaded(2, "PREVIEW");
            // A preset loading in either location sets RECALLING_FB.
            rig.WaitFor("MASTERPRESET.RECALLING_FB", "1");
            Loaded(1, "PROGRAM");
            // Recalling follows the latest isLoading frame: preview's is still true, yet clearing
            // program's drops it to 0.
            bench.Set(Load + "1/$preset/@items/PROGRAM/@props/isLoading", "false");
            rig.WaitFor("MASTERPRESET.RECALLING_FB", "0");
        }

        [Fact]
        public void TakeSendsTheTransitionsOfThePreviewPresetsFilters()
        {
            Loaded(1, "PREVIEW");
            int received = bench.ReceivedMark();
            // A normal preset in preview takes all three groups, S1, S2 and A1.
            rig.Press("MASTERPRESET.TAKE_CMD");
            foreach (var group in new[] { "S1", "S2", "A1" })
                bench.Received(received, "\"replace\"", "$screenAuxGroup/@items/" + group + "/control/@props/xTake", "true");

            Loaded(2, "PREVIEW");
            received = bench.ReceivedMark();
            rig.Press("MASTERPRESET.TAKE_CMD");
            // For a shadow preset, the take first reads that slot's screen filter and then takes
            // only the groups it holds, S2 and A1, never S1.
            bench.Received(received, "\"get\"", "$bank/@items/2/status/shadow/@props/screenFilter");
            bench.Received(received, "\"replace\"", "$screenAuxGroup/@items/S2/control/@props/xTake");
            bench.Received(received, "\"replace\"", "$screenAuxGroup/@items/A1/control/@props/xTake");
            Thread.Sleep(300);
            Assert.Equal(0, bench.CountReceived(received, "$screenAuxGroup/@items/S1/"));

            // Slot 0 stands for no preset in preview; the take then only shows a message and reads
            // no filter.
            Loaded(0, "PREVIEW");
            int mark = rig.Mark();
            received = bench.ReceivedMark();
            rig.Press("MASTERPRESET.TAKE_CMD");
            rig.Saw(mark, "MAIN.MESSAGE", "Please load a Master Preset in PREVIEW first");
            Thread.Sleep(300);
            Assert.Equal(0, bench.CountReceived(received, "Filter"));
        }
    }
}
