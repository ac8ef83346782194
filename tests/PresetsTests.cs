/*
 * Drives the rig's preset module against the bench's simulated device and checks both directions.
 * Rig commands must produce the expected JSON "get" and "replace" requests, and values the bench
 * sets on device paths must reach the named preset feedbacks. Each test takes a mark from
 * bench.ReceivedMark() or rig.Mark() before acting, and the later checks are passed that mark.
 * Device values go to bench.Set as JSON literals, so strings are quoted and numbers and booleans
 * are bare. Several tests end by setting changed transitions, ids and flags back.
 */
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>010 with SCREENAUXPRESETOFFSET 0: presets 1 and 2 are valid, 3 is not.</summary>
    [Collection("bench")]
    public class PresetsTests
    {
        /// <summary>
        /// Prefix for each screen's or aux's stored preset ids. Letters A and B under it hold the
        /// two presets, and their preview and program roles follow the transition.
        /// </summary>
        const string Ids = "DeviceObject/presetBank/status/presetId/";
        /// <summary>
        /// Prefix of the screen/aux group nodes, whose status transition decides which letter is
        /// preview.
        /// </summary>
        const string Groups = "DeviceObject/$screenAuxGroup/@items/";
        readonly Bench bench;
        readonly Rig rig;

        public PresetsTests(Bench bench)
        {
            this.bench = bench;
            rig = bench.Rig;
        }

        /// <summary>
        /// Presses refresh and waits until the layer-bank label request for item 50 is seen and the
        /// bench goes quiet. This way the feedbacks awaited afterwards come from refreshed device
        /// state, and tests that assert starting values call this first.
        /// </summary>
        void Refresh()
        {
            int received = bench.ReceivedMark();
            rig.Press("PRESETS.REFRESHINFOS");
            bench.Received(received, "\"get\"", "layerBank/$bank/@items/50/control/@props/label");
            bench.WaitQuiet();
        }

        [Fact]
        public void RecallsLoadAvailablePresetsAndTheEchoSetsTheFeedback()
        {
            // The bench mark scopes checks on requests sent to the device, and the rig mark scopes
            // checks on messages the rig shows.
            int received = bench.ReceivedMark(), mark = rig.Mark();
            // Screen index 4 becomes S4 and the argument 2 becomes slot 2 of the load path. The
            // feedback is awaited only after the request has been seen.
            rig.Send("PRESETS.SCREENPREVPRESET_CMD[4] 2");
            bench.Received(received, "\"replace\"", "presetBank/control/load/$slot/@items/2/$screen/@items/S4/$preset/@items/PREVIEW/@props/xRequest", "true");
            rig.WaitFor("PRESETS.SCREENPREVPRESET_FB[4]", "2");
            rig.Send("PRESETS.SCREENPRGPRESET_CMD[4] 1");
            rig.WaitFor("PRESETS.SCREENPRGPRESET_FB[4]", "1");
            rig.Send("PRESETS.AUXPREVPRESET_CMD[4] 1");
            bench.Received(received, "\"replace\"", "presetBank/control/load/$slot/@items/1/$auxiliary/@items/A4/$preset/@items/PREVIEW/@props/xRequest");
            rig.WaitFor("PRESETS.AUXPREVPRESET_FB[4]", "1");
            rig.Send("PRESETS.AUXPRGPRESET_CMD[4] 2");
            // The aux program recall reports on AUXPROGRAMPRESET_FB, not on a name matching its
            // command.
            rig.WaitFor("PRESETS.AUXPROGRAMPRESET_FB[4]", "2");
            // Preset 3 is invalid here, so the recall is refused with a MAIN.MESSAGE error and no
            // request under slot 3 may appear.
            rig.Send("PRESETS.SCREENPREVPRESET_CMD[4] 3");
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayScreenPreset-ERROR: Preset is not available ");
            Assert.Equal(0, bench.CountReceived(received, "$slot/@items/3/"));
        }

        [Fact]
        public void SaveModeSavesTheNextPresetOnce()
        {
            // SAVEPRESET toggles saving mode on, off and on again, so both directions of the
            // toggle are proven before the mode is used.
            rig.Press("PRESETS.SAVEPRESET_CMD");
            rig.WaitFor("PRESETS.SAVINGMODE_FB", "1");
            rig.Press("PRESETS.SAVEPRESET_CMD");
            rig.WaitFor("PRESETS.SAVINGMODE_FB", "0");
            rig.Press("PRESETS.SAVEPRESET_CMD");
            rig.WaitFor("PRESETS.SAVINGMODE_FB", "1");
            int received = bench.ReceivedMark();
            // With saving mode on, the recall command becomes a save of A5's PROGRAM into slot 3,
            // and the mode falls back to 0 after that one save.
            rig.Send("PRESETS.AUXPRGPRESET_CMD[5] 3");
            bench.Received(received, "\"replace\"", "presetBank/control/save/$auxiliary/@items/A5/$preset/@items/PROGRAM/$slot/@items/3/@props/xRequest", "true");
            rig.WaitFor("PRESETS.SAVINGMODE_FB", "0");
            // The next recall must be a plain load, and exactly one save request in total confirms
            // the mode was used up.
            rig.Send("PRESETS.SCREENPREVPRESET_CMD[5] 1");
            bench.Received(received, "\"replace\"", "presetBank/control/load/$slot/@items/1/$screen/@items/S5/$preset/@items/PREVIEW/@props/xRequest");
            Assert.Equal(1, bench.CountReceived(received, "presetBank/control/save/"));
        }

        [Fact]
        public void TheBankIsListedForTheWindowAfterTheOffset()
        {
            int received = bench.ReceivedMark();
            // With offset 0 the listed window ends at bank item 100, whose validity is requested,
            // while item 101 is never asked for.
            rig.Press("PRESETS.REFRESHINFOS");
            bench.Received(received, "\"get\"", "presetBank/$bank/@items/100/status/@props/isValid");
            rig.WaitFor("PRESETS.AVAILABLE_FB[1]", "1");
            rig.WaitFor("PRESETS.AVAILABLE_FB[2]", "1");
            // Item 3 is invalid, so its feedback is 0 and its label is not requested, while valid
            // item 2 gets its label and size.
            rig.WaitFor("PRESETS.AVAILABLE_FB[3]", "0");
            rig.WaitFor("PRESETS.LABEL_FB[2]", "Panel");
            // Feedback index n reads bank item n when the offset is 0, here giving 3840 by 1080
            // for item 2.
            rig.WaitFor("PRESETS.PRESETSCREENWIDTH_FB[2]", "3840");
            rig.WaitFor("PRESETS.PRESET_SCREENHEIGHT_FB[2]", "1080");
            Assert.Equal(0, bench.CountReceived(received, "presetBank/$bank/@items/101/"));
            Assert.Equal(0, bench.CountReceived(received, "presetBank/$bank/@items/3/control/@props/label"));
        }

        [Fact]
        public void WindowBoundsAreInclusiveAboveTheOffset()
        {
            // Items 0, 100 and 101 are all made valid, but only 100 lies in the window, so only
            // its feedbacks change.
            bench.Set("DeviceObject/presetBank/$bank/@items/100/control/@props/label", "\"Last\"",
                "DeviceObject/presetBank/$bank/@items/100/status/@props/isValid", "true",
                "DeviceObject/presetBank/$bank/@items/101/status/@props/isValid", "true",
                "DeviceObject/presetBank/$bank/@items/0/status/@props/isValid", "true");
            rig.WaitFor("PRESETS.AVAILABLE_FB[100]", "1");
            rig.WaitFor("PRESETS.LABEL_FB[100]", "Last");
            int received = bench.ReceivedMark();
            // Recalling 100 is accepted, which shows the window's upper bound is inclusive.
            rig.Send("PRESETS.SCREENPREVPRESET_CMD[6] 100");
            bench.Received(received, "\"replace\"", "$slot/@items/100/$screen/@items/S6/");
            // The pause lets any late request arrive before asserting that items 0 and 101 were
            // never touched.
            Thread.Sleep(300);
            Assert.Equal(0, bench.CountReceived(received, "presetBank/$bank/@items/101/"));
            Assert.Equal(0, bench.CountReceived(received, "presetBank/$bank/@items/0/"));
            // Invalidating item 100 again drops its availability to 0.
            bench.Set("DeviceObject/presetBank/$bank/@items/100/status/@props/isValid", "false");
            rig.WaitFor("PRESETS.AVAILABLE_FB[100]", "0");
        }

        [Fact]
        public void ATransitionSwapsPreviewAndProgram()
        {
            // After refresh under AT_UP, preview shows preset 1 and program shows preset 2.
            Refresh();
            rig.WaitFor("PRESETS.SCREENPREVPRESET_FB[1]", "1");
            rig.WaitFor("PRESETS.SCREENPRGPRESET_FB[1]", "2");
            rig.WaitFor("PRESETS.AUXPREVPRESET_FB[1]", "2");
            // AT_DOWN swaps preview and program, and AT_UP swaps them back to the starting state.
            bench.Set(Groups + "S1/status/@props/transition", "\"AT_DOWN\"");
            rig.WaitFor("PRESETS.SCREENPREVPRESET_FB[1]", "2");
            rig.WaitFor("PRESETS.SCREENPRGPRESET_FB[1]", "1");
            bench.Set(Groups + "S1/status/@props/transition", "\"AT_UP\"");
            rig.WaitFor("PRESETS.SCREENPREVPRESET_FB[1]", "1");
            rig.WaitFor("PRESETS.SCREENPRGPRESET_FB[1]", "2");
        }

        [Fact]
        public void PresetIdsFollowTheStoredTBarLetters()
        {
            Refresh();
            // AT_DOWN is set twice in one call. The pause and the unchanged program value show
            // that a repeated AT_DOWN does not swap again.
            bench.Set(Groups + "S1/status/@props/transition", "\"AT_DOWN\"", Groups + "S1/status/@props/transition", "\"AT_DOWN\"");
            rig.WaitFor("PRESETS.SCREENPREVPRESET_FB[1]", "2");
            Thread.Sleep(300);
            Assert.Equal("1", rig.Program.Get("PRESETS.SCREENPRGPRESET_FB[1]"));
            // Under AT_DOWN, preview reads letter B and program reads letter A, so B's id 5 shows
            // as preview and A's id 6 shows as program.
            bench.Set(Ids + "$screen/@items/S1/$preset/@items/B/@props/id", "5");
            rig.WaitFor("PRESETS.SCREENPREVPRESET_FB[1]", "5");
            bench.Set(Ids + "$screen/@items/S1/$preset/@items/A/@props/id", "6");
            rig.WaitFor("PRESETS.SCREENPRGPRESET_FB[1]", "6");
            // Returning to AT_UP with A=1 and B=2 makes program read B again, so it shows 2, and
            // the ids are back at their refreshed values.
            bench.Set(Groups + "S1/status/@props/transition", "\"AT_UP\"", Ids + "$screen/@items/S1/$preset/@items/A/@props/id", "1",
                Ids + "$screen/@items/S1/$preset/@items/B/@props/id", "2");
            rig.WaitFor("PRESETS.SCREENPRGPRESET_FB[1]", "2");
        }

        [Fact]
        public void ModifiedFlagsOfScreensAndAuxes()
        {
            Refresh();
            // isNotModified is inverted into the flags. Under AT_UP, false on letter A marks the
            // screen preview modified, and false on B marks the program modified.
            bench.Set(Ids + "$screen/@items/S1/$preset/@items/A/@props/isNotModified", "false");
            rig.WaitFor("PRESETS.SCREENPREVIEWPRESETMODIFIED_FB[1]", "1");
            bench.Set(Ids + "$screen/@items/S1/$preset/@items/B/@props/isNotModified", "false");
            rig.WaitFor("PRESETS.SCREENPROGRAMPRESETMODIFIED_FB[1]", "1");
            // A1 goes to AT_DOWN in the same call, so preview follows B and shows modified while
            // program, on A, stays 0 until A is changed.
            bench.Set(Groups + "A1/status/@props/transition", "\"AT_DOWN\"",
                Ids + "$auxiliary/@items/A1/$preset/@items/B/@props/isNotModified", "false");
            rig.WaitFor("PRESETS.AUXPREVIEWPRESETMODIFIED_FB[1]", "1");
            Assert.Equal("0", rig.Program.Get("PRESETS.AUXPROGRAMPRESETMODIFIED_FB[1]"));
            bench.Set(Ids + "$auxiliary/@items/A1/$preset/@items/A/@props/isNotModified", "false");
            rig.WaitFor("PRESETS.AUXPROGRAMPRESETMODIFIED_FB[1]", "1");
            // Clears all four flags and returns A1 to AT_UP, so both feedbacks fall to 0.
            foreach (var target in new[] { "$screen/@items/S1", "$auxiliary/@items/A1" })
                foreach (var letter in new[] { "A", "B" })
                    bench.Set(Ids + target + "/$preset/@items/" + letter + "/@props/isNotModified", "true");
            bench.Set(Groups + "A1/status/@props/transition", "\"AT_UP\"");
            rig.WaitFor("PRESETS.AUXPROGRAMPRESETMODIFIED_FB[1]", "0");
            rig.WaitFor("PRESETS.SCREENPREVIEWPRESETMODIFIED_FB[1]", "0");
        }

        [Fact]
        public void LoadingSetsRecalling()
        {
            const string loading = "DeviceObject/presetBank/control/load/$slot/@items/1/$screen/@items/S1/$preset/@items/PREVIEW/@props/isLoading";
            // isLoading on a load-slot path drives RECALLING_FB, and it is reset to false so
            // recalling ends at 0.
            bench.Set(loading, "true");
            rig.WaitFor("PRESETS.RECALLING_FB", "1");
            bench.Set(loading, "false");
            rig.WaitFor("PRESETS.RECALLING_FB", "0");
        }

        [Fact]
        public void LayerPresetLabels()
        {
            // Item 1's label comes from the starting device state. Labels are set JSON-quoted but
            // appear unquoted in the text feedback.
            rig.WaitFor("PRESETS.LAYERPRESETLABEL_TXT[1]", "PiP left");
            bench.Set("DeviceObject/layerBank/$bank/@items/2/control/@props/label", "\"Side by side\"");
            rig.WaitFor("PRESETS.LAYERPRESETLABEL_TXT[2]", "Side by side");
            bench.Set("DeviceObject/layerBank/$bank/@items/2/control/@props/label", "\"PiP right\"");
            rig.WaitFor("PRESETS.LAYERPRESETLABEL_TXT[2]", "PiP right");
        }
    }
}
