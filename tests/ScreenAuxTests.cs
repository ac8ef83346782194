/*
 * Drives the rig's SCREEN1, SCREEN2, AUX1 and SOURCESELECT modules against the bench's simulated
 * device. Commands must produce the expected "get" and "replace" requests under the $screen,
 * $auxiliary and $screenAuxGroup paths, and device values set on the bench must reach the
 * feedbacks. The group transition decides the letters: under AT_UP preview is preset A and program
 * is preset B, and AT_DOWN swaps them. Layer builds the layer paths used both to match requests,
 * without the DeviceObject/ prefix, and for bench.Set, with it. Many tests set changed
 * transitions, layer counts and sources back before ending.
 */
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>011 as SCREEN1 (S1, two layers), SCREEN2 (S2) and AUX1 (A1), wired to 002's destinations.</summary>
    [Collection("bench")]
    public class ScreenAuxTests
    {
        const string S1 = "DeviceObject/$screen/@items/S1/";
        const string A1 = "DeviceObject/$auxiliary/@items/A1/";
        const string Groups = "DeviceObject/$screenAuxGroup/@items/";
        readonly Bench bench;
        readonly Rig rig;

        public ScreenAuxTests(Bench bench)
        {
            this.bench = bench;
            rig = bench.Rig;
        }

        static string Layer(string output, string preset, int layer)
        {
            return output + "$preset/@items/" + preset + "/$layer/@items/" + layer + "/";
        }

        [Fact]
        public void RefreshReadsTheOutputAndItsTransition()
        {
            int received = bench.ReceivedMark();
            rig.Press("AUX1.REFRESHINFOS");
            bench.Received(received, "\"get\"", "$screenAuxGroup/@items/A1/status/@props/isUsed");
            // The trailing quote makes the match end at the path's closing quote in the JSON, so
            // only a get of the status node itself counts, not one of a deeper path.
            bench.Received(received, "\"get\"", "$auxiliary/@items/A1/status\"");
            bench.Received(received, "\"get\"", "$screenAuxGroup/@items/A1/status/@props/transition");
            // AUX1's group, label and copy-mode values come from the starting device state, and so
            // do the SCREEN1 and SCREEN2 values awaited here.
            rig.WaitFor("AUX1.IS_AVAILABLE_FB", "1");
            rig.WaitFor("AUX1.SCREENGROUP_TXT[1]", "GROUP_2");
            rig.WaitFor("AUX1.SCREENLABEL_TXT[1]", "Recorder");
            rig.WaitFor("AUX1.COPYSCREENMODEENABLED_FB[1]", "0");
            rig.WaitFor("SCREEN1.SCREENWIDTH_FB", "1920");
            rig.WaitFor("SCREEN1.SCREENHEIGHT_FB", "1080");
            rig.WaitFor("SCREEN1.LAYERCOUNT_FB", "2");
            rig.WaitFor("SCREEN2.SCREENLABEL_TXT[1]", "Side screen");
        }

        [Fact]
        public void TheTransitionDecidesPreviewAndProgramAndLayersAreReadAgain()
        {
            // The test starts under AT_UP, with preview showing source 1 and program showing
            // source 2.
            rig.WaitFor("SCREEN1.PRVSOURCE_FB[1]", "1");
            bench.Set(Groups + "S1/status/@props/transition", "\"AT_DOWN\"");
            rig.WaitFor("SCREEN1.PRVSOURCE_FB[1]", "2");
            rig.WaitFor("SCREEN1.PRGSOURCE_FB[1]", "1");
            bench.Set(Groups + "S1/status/@props/transition", "\"AT_UP\"");
            rig.WaitFor("SCREEN1.PRVSOURCE_FB[1]", "1");
            rig.WaitFor("SCREEN1.PRGSOURCE_FB[1]", "2");

            int received = bench.ReceivedMark();
            // Raising layerCount to 3 must make the module request the new layer 3's source under
            // preset A. Lowering it back to 2 restores the two-layer screen.
            bench.Set(S1 + "status/@props/layerCount", "3");
            rig.WaitFor("SCREEN1.LAYERCOUNT_FB", "3");
            bench.Received(received, "\"get\"", Layer("$screen/@items/S1/", "A", 3) + "source\"");
            bench.Set(S1 + "status/@props/layerCount", "2");
            rig.WaitFor("SCREEN1.LAYERCOUNT_FB", "2");
        }

        [Fact]
        public void TakeAndCut()
        {
            int received = bench.ReceivedMark();
            // Take and cut are one-shot true writes on the group control, and take status ON or
            // OFF maps to 1 or 0.
            rig.Press("SCREEN1.TAKE_CMD");
            bench.Received(received, "\"replace\"", "$screenAuxGroup/@items/S1/control/@props/xTake", "true");
            rig.Press("SCREEN1.CUT_CMD");
            bench.Received(received, "\"replace\"", "$screenAuxGroup/@items/S1/control/@props/xCut", "true");
            bench.Set(Groups + "S1/status/@props/take", "\"ON\"");
            rig.WaitFor("SCREEN1.TAKE_FB", "1");
            bench.Set(Groups + "S1/status/@props/take", "\"OFF\"");
            rig.WaitFor("SCREEN1.TAKE_FB", "0");
        }

        [Fact]
        public void NativeBackgroundOfPreviewAndProgram()
        {
            int received = bench.ReceivedMark();
            rig.Send("SCREEN2.PRVNATIVESOURCE_CMD[1] 3");
            // Replace turns layer index 0 into NATIVE, the background layer path. Argument 3 is
            // sent as "NATIVE_3" and 0 as "NONE".
            bench.Received(received, "\"replace\"", Layer("$screen/@items/S2/", "A", 0).Replace("/0/", "/NATIVE/") + "source/@props/inputNum", "\"NATIVE_3\"");
            rig.WaitFor("SCREEN2.PRVNATIVESOURCE_FB[1]", "3");
            rig.Send("SCREEN2.PRGNATIVESOURCE_CMD[1] 2");
            rig.WaitFor("SCREEN2.PRGNATIVESOURCE_FB[1]", "2");
            rig.Send("SCREEN2.PRVNATIVESOURCE_CMD[1] 0");
            bench.Received(received, "\"replace\"", "$preset/@items/A/$layer/@items/NATIVE/source/@props/inputNum", "\"NONE\"");
            rig.WaitFor("SCREEN2.PRVNATIVESOURCE_FB[1]", "0");
            // An xUpdate write on the group control must also follow these source changes.
            bench.Received(received, "\"replace\"", "$screenAuxGroup/control/@props/xUpdate", "true");
        }

        [Fact]
        public void LayerSourcesAreSentRefusedOrWarnedAndFollowTheDevice()
        {
            int received = bench.ReceivedMark(), mark = rig.Mark();
            // Under AT_UP, S2 layer 1's preview lives in preset A, so 11 is written there as
            // "LIVE_11".
            rig.Send("SCREEN2.PRVSOURCE_CMD[1] 11");
            bench.Received(received, "\"replace\"", Layer("$screen/@items/S2/", "A", 1) + "source/@props/inputNum", "\"LIVE_11\"");
            // The backup-origin feedback takes the commanded 11 at once. PRVSOURCE_FB keeps
            // showing the device status, LIVE_9, until the status echoes 11.
            rig.WaitFor("SCREEN2.PRVBACKUPORIGINSOURCE_FB[1]", "11");
            rig.WaitFor("SCREEN2.PRVSOURCE_FB[1]", "9");
            bench.Received(received, "\"replace\"", "$screenAuxGroup/control/@props/xUpdate");
            bench.Set(Layer("DeviceObject/$screen/@items/S2/", "A", 1) + "source/status/@props/inputNum", "\"LIVE_11\"");
            rig.WaitFor("SCREEN2.PRVSOURCE_FB[1]", "11");

            // 601 is refused on a screen with the forbidden-action error. S2 has one layer, so
            // layer 2 only draws a warning.
            rig.Send("SCREEN2.PRGSOURCE_CMD[1] 601");
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayScreenAux-ERROR: Forbidden action. Screens cannot display PROGRAMS or PREVIEWS");
            rig.Send("SCREEN2.PRVSOURCE_CMD[2] 1");
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayScreenAux-WARN: Layer Layer[2] is not available in Screen/Aux S2. The number of current layer is 1");
            // The pause lets stray requests arrive before asserting that neither the program layer
            // nor any layer 2 source was written.
            Thread.Sleep(300);
            Assert.Equal(0, bench.CountReceived(received, "$screen/@items/S2/$preset/@items/B/$layer/@items/1/source"));
            Assert.Equal(0, bench.CountReceived(received, "$layer/@items/2/source"));

            // Puts both the commanded and the status input of S2 layer 1 back to LIVE_9.
            bench.Set(Layer("DeviceObject/$screen/@items/S2/", "A", 1) + "source/@props/inputNum", "\"LIVE_9\"",
                Layer("DeviceObject/$screen/@items/S2/", "A", 1) + "source/status/@props/inputNum", "\"LIVE_9\"");
            rig.WaitFor("SCREEN2.PRVSOURCE_FB[1]", "9");
        }

        [Fact]
        public void SourceNumbersAndNamesMapBothWays()
        {
            // Each pair is a sent number and the inputNum name expected for it. Program layer 2
            // under AT_UP is preset B, and a fresh mark per pair limits each check to its own
            // request.
            var sent = new[] { ("3", "LIVE_3"), ("305", "STILL_5"), ("700", "COLOR"), ("0", "NONE") };
            foreach (var (number, name) in sent)
            {
                int received = bench.ReceivedMark();
                rig.Send("SCREEN1.PRGSOURCE_CMD[2] " + number);
                bench.Received(received, Layer("$screen/@items/S1/", "B", 2) + "source/@props/inputNum", "\"" + name + "\"");
            }
            int mark = rig.Mark(), before = bench.ReceivedMark();
            // 550 is refused on a screen, while AUX1 accepts 602 and writes it as "SCREEN_2".
            rig.Send("SCREEN1.PRGSOURCE_CMD[2] 550");
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayScreenAux-ERROR: Forbidden action. Screens cannot display PROGRAMS or PREVIEWS");
            rig.Send("AUX1.PRGSOURCE_CMD[1] 602");
            bench.Received(before, Layer("$auxiliary/@items/A1/", "B", 1) + "source/@props/inputNum", "\"SCREEN_2\"");

            // The reverse direction: device status names become feedback numbers, for example
            // "LIVE_7" becomes 7 and "NONE" becomes 0.
            var decoded = new[] { ("\"STILL_5\"", "305"), ("\"SCREEN_2\"", "602"), ("\"COLOR\"", "700"), ("\"LIVE_7\"", "7"), ("\"NONE\"", "0") };
            foreach (var (name, number) in decoded)
            {
                bench.Set(Layer("DeviceObject/$screen/@items/S1/", "B", 2) + "source/status/@props/inputNum", name);
                rig.WaitFor("SCREEN1.PRGSOURCE_FB[2]", number);
            }
        }

        [Fact]
        public void SizeAndPositionAreSentFromTheCentreAndReadBack()
        {
            const string position = "$screen/@items/S1/$preset/@items/A/$layer/@items/1/position/@props/";
            // Waiting for width 960 ensures the centre arithmetic starts from a known size.
            rig.WaitFor("SCREEN1.PRVWIDTH_FB[1]", "960");
            int received = bench.ReceivedMark();
            // Left is sent as a centre: posH = left + width/2 = 100 + 960/2 = 580. Top works the
            // same way with height 540: posV = 50 + 540/2 = 320.
            rig.Send("SCREEN1.PRVLEFT_CMD[1] 100");
            bench.Received(received, "\"replace\"", position + "posH\",\"value\":580}");
            rig.WaitFor("SCREEN1.PRVLEFT_FB[1]", "100");
            rig.Send("SCREEN1.PRVTOP_CMD[1] 50");
            bench.Received(received, "\"replace\"", position + "posV\",\"value\":320}");
            rig.WaitFor("SCREEN1.PRVTOP_FB[1]", "50");
            // A resize resends the centre to keep the left and top edges. Width 480 gives posH 100
            // + 240 = 340, and height 270 gives posV 50 + 135 = 185.
            rig.Send("SCREEN1.PRVWIDTH_CMD[1] 480");
            bench.Received(received, "\"replace\"", position + "sizeH\",\"value\":480}");
            bench.Received(received, "\"replace\"", position + "posH\",\"value\":340}");
            rig.WaitFor("SCREEN1.PRVWIDTH_FB[1]", "480");
            rig.Send("SCREEN1.PRVHEIGHT_CMD[1] 270");
            bench.Received(received, "\"replace\"", position + "posV\",\"value\":185}");
            rig.WaitFor("SCREEN1.PRVHEIGHT_FB[1]", "270");
            // After the pause, left and top still read 100 and 50, so the resizes did not move the
            // edges.
            Thread.Sleep(500);
            Assert.Equal("100", rig.Program.Get("SCREEN1.PRVLEFT_FB[1]"));
            Assert.Equal("50", rig.Program.Get("SCREEN1.PRVTOP_FB[1]"));

            // Device values decode back as left = posH − sizeH/2 = 480 − 960/2 = 0, with width
            // 960.
            bench.Set("DeviceObject/" + position + "posH", "480", "DeviceObject/" + position + "posV", "270",
                "DeviceObject/" + position + "sizeH", "960", "DeviceObject/" + position + "sizeV", "540");
            rig.WaitFor("SCREEN1.PRVWIDTH_FB[1]", "960");
            rig.WaitFor("SCREEN1.PRVLEFT_FB[1]", "0");

            const string program = "$screen/@items/S1/$preset/@items/B/$layer/@items/1/position/@props/";
            // Program height 540 on preset B with top 0 gives posV 0 + 540/2 = 270. The device's
            // later posV 540 with sizeV 1080 reads back as height 1080.
            rig.Send("SCREEN1.PRGHEIGHT_CMD[1] 540");
            bench.Received(received, "\"replace\"", program + "sizeV\",\"value\":540}");
            bench.Received(received, "\"replace\"", program + "posV\",\"value\":270}");
            rig.WaitFor("SCREEN1.PRGHEIGHT_FB[1]", "540");
            Thread.Sleep(500);
            Assert.Equal("0", rig.Program.Get("SCREEN1.PRGTOP_FB[1]"));
            bench.Set("DeviceObject/" + program + "posV", "540", "DeviceObject/" + program + "sizeV", "1080");
            rig.WaitFor("SCREEN1.PRGHEIGHT_FB[1]", "1080");
        }

        [Fact]
        public void BordersAndTheirColour()
        {
            int received = bench.ReceivedMark(), mark = rig.Mark();
            // Enabling the preview border on layer 2 writes style ["EDGE"] to preset A layer 2.
            // The other border commands are checked through their feedbacks.
            rig.Press("SCREEN1.ENABLEPREVBORDER_CMD[2]");
            bench.Received(received, "\"replace\"", Layer("$screen/@items/S1/", "A", 2) + "border/edge/@props/style\",\"value\":[\"EDGE\"]");
            rig.WaitFor("SCREEN1.PREVBORDERENABLED_FB[2]", "1");
            rig.Press("SCREEN1.DISABLEPREVBORDER_CMD[2]");
            rig.WaitFor("SCREEN1.PREVBORDERENABLED_FB[2]", "0");
            rig.Press("SCREEN1.ENABLEPROGBORDER_CMD[1]");
            rig.WaitFor("SCREEN1.PROGBORDERENABLED_FB[1]", "1");
            rig.Press("SCREEN1.DISABLEPROGBORDER_CMD[1]");
            rig.WaitFor("SCREEN1.PROGBORDERENABLED_FB[1]", "0");
            // "r,g,b" becomes one write with separate red, green and blue values on preset B layer
            // 1's edge colour. Text that is not in that form draws the warning.
            rig.Send("SCREEN1.BORDERCOLOR_CMD[1] 255,0,10");
            bench.Received(received, "\"replace\"", Layer("$screen/@items/S1/", "B", 1) + "border/edge/color/@props", "\"red\":255", "\"green\":0", "\"blue\":10");
            rig.Send("SCREEN1.BORDERCOLOR_CMD[1] red");
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayScreenAux-WARN: Bad layer color format to apply:  red");
        }

        [Fact]
        public void LayerBankRecallAndCopyScreenMode()
        {
            int received = bench.ReceivedMark();
            // Send takes several commands. Layer-bank recalls name the PREVIEW or PROGRAM role
            // rather than a letter, and carry the slot and layer from the command.
            rig.Send("SCREEN1.RECALLPRESETPREVIEWLAYER_CMD[2] 1", "SCREEN1.RECALLPRESETPROGRAMLAYER_CMD[1] 2");
            bench.Received(received, "\"replace\"", "layerBank/control/load/$slot/@items/1/$screen/@items/S1/$preset/@items/PREVIEW/$layer/@items/2/@props/xRequest", "true");
            bench.Received(received, "\"replace\"", "layerBank/control/load/$slot/@items/2/$screen/@items/S1/$preset/@items/PROGRAM/$layer/@items/1/@props/xRequest", "true");
            rig.Press("SCREEN1.ENABLECOPYSCREENMODE_CMD[1]");
            // Copy mode is a true write on the group control, and disabling it leaves it off for
            // later tests.
            bench.Received(received, "\"replace\"", "$screenAuxGroup/@items/S1/control/@props/copyMode", "true");
            rig.WaitFor("SCREEN1.COPYSCREENMODEENABLED_FB[1]", "1");
            rig.Press("SCREEN1.DISABLECOPYSCREENMODE_CMD[1]");
            rig.WaitFor("SCREEN1.COPYSCREENMODEENABLED_FB[1]", "0");
        }

        [Fact]
        public void LayerCapabilityAndOutOfCapacityFlags()
        {
            rig.WaitFor("SCREEN1.LAYERCAPABILITIES_FB[1]", "4K60");
            // The layer status "up" drives the program out-of-capacity flag and "down" drives the
            // preview flag. Setting both to OK clears both flags.
            bench.Set(S1 + "$layer/@items/1/status/@props/up", "\"OUT_OF_CAPACITY\"");
            rig.WaitFor("SCREEN1.PROGRAMLAYEROUTOFCAPABILITIES_FB[1]", "1");
            bench.Set(S1 + "$layer/@items/1/status/@props/down", "\"OUT_OF_CAPACITY\"");
            rig.WaitFor("SCREEN1.PREVIEWLAYEROUTOFCAPABILITIES_FB[1]", "1");
            bench.Set(S1 + "$layer/@items/1/status/@props/up", "\"OK\"", S1 + "$layer/@items/1/status/@props/down", "\"OK\"");
            rig.WaitFor("SCREEN1.PREVIEWLAYEROUTOFCAPABILITIES_FB[1]", "0");
            rig.WaitFor("SCREEN1.PROGRAMLAYEROUTOFCAPABILITIES_FB[1]", "0");
        }

        [Fact]
        public void AnAuxUsesItsOwnPathsAndHasNoBorders()
        {
            int received = bench.ReceivedMark();
            // Under AT_DOWN, A1's preview is preset B, so its layer 1 source is read again while
            // the preview feedback stays 1.
            bench.Set(Groups + "A1/status/@props/transition", "\"AT_DOWN\"");
            bench.Received(received, "\"get\"", Layer("$auxiliary/@items/A1/", "B", 1) + "source\"");
            rig.WaitFor("AUX1.PRVSOURCE_FB[1]", "1");
            bench.Set(Groups + "A1/status/@props/transition", "\"AT_UP\"");
            bench.Received(received, "\"get\"", "$auxiliary/@items/A1/$layer/@items/1/status/@props/down");
            // After the bench is quiet, zero counts show that no border request was made for the
            // aux's layer and nothing was sent under a $screen path for A1.
            bench.WaitQuiet();
            Assert.Equal(0, bench.CountReceived(received, "$auxiliary/@items/A1/$preset/@items/A/$layer/@items/1/border"));
            Assert.Equal(0, bench.CountReceived(received, "$screen/@items/A1"));
        }

        [Fact]
        public void APickOnTheSelectionReachesTheLayerAndIsNamed()
        {
            // The input name is set before the mark. Picking input 6 and then the two layer
            // targets writes "LIVE_6" to each target's preview layer, preset A under AT_UP.
            rig.Send("SOURCESELECT.DEV1_INPUTNAME[6] Podium cam");
            int received = bench.ReceivedMark();
            rig.Press("SOURCESELECT.DEV1_INPUT_CMD[6]");
            rig.Press("SOURCESELECT.SCREEN1_LAYERSRC_CMD[2]");
            rig.Press("SOURCESELECT.AUX1_LAYERSRC_CMD[1]");
            bench.Received(received, "\"replace\"", Layer("$screen/@items/S1/", "A", 2) + "source/@props/inputNum", "\"LIVE_6\"");
            bench.Received(received, "\"replace\"", Layer("$auxiliary/@items/A1/", "A", 1) + "source/@props/inputNum", "\"LIVE_6\"");
            // The name feedbacks follow the device status echo, so both statuses are set before
            // waiting for "Podium cam".
            bench.Set(Layer("DeviceObject/$screen/@items/S1/", "A", 2) + "source/status/@props/inputNum", "\"LIVE_6\"",
                Layer("DeviceObject/$auxiliary/@items/A1/", "A", 1) + "source/status/@props/inputNum", "\"LIVE_6\"");
            rig.WaitFor("SOURCESELECT.LAYER_SCREEN1_NAME[2]", "Podium cam");
            rig.WaitFor("SOURCESELECT.LAYER_AUX1_NAME[1]", "Podium cam");
        }
    }
}
