/*
 * Tests the video source selection module on a rig loaded with selection.json. A pick command
 * encodes the source as one number, with each kind of source in its own range: device inputs,
 * images, screens, colors, auxes and timers. The pick also marks which of the four devices it
 * belongs to, and a destination press then copies the number to its feedback. Real feedback
 * numbers go the other way, back to the name kept for that range.
 */
using System.Threading;
using Xunit;

namespace Tests
{
    public class DeviceSourceSelectionTests
    {
        readonly Rig rig = new Rig("selection.json");

        /// <summary>
        /// Waits until exactly the devices whose digits appear in the string report enabled, and
        /// the rest report disabled.
        /// </summary>
        void AssertEnabled(string devices)
        {
            for (int k = 1; k <= 4; k++)
                rig.WaitFor("SOURCESELECT.DEV" + k + "_ENABLED_FB", devices.Contains(k.ToString()) ? "1" : "0");
        }

        /// <summary>Picks with one command and routes the pick to layer 1 of screen 1.</summary>
        string Route(string pick)
        {
            rig.Press("SOURCESELECT." + pick);
            rig.Press("SOURCESELECT.SCREEN1_LAYERSRC_CMD[1]");
            // Reads the feedback after a fixed 50 ms pause instead of waiting for a value, so an
            // update slower than that would return the previous value.
            Thread.Sleep(50);
            return rig.Program.Get("SOURCESELECT.SCREEN1_LAYERSRC_FB[1]");
        }

        [Fact]
        public void EnablingADeviceClearsTheOthers()
        {
            // Enabling one device turns the other three off.
            rig.Press("SOURCESELECT.ENABLE_DEV3_CMD");
            AssertEnabled("3");
            rig.Press("SOURCESELECT.ENABLE_DEV1_CMD");
            AssertEnabled("1");
        }

        [Fact]
        public void PickedSourceIsRoutedToEachDestination()
        {
            // Input 3 of device 2 encodes as 11, which puts device 2's inputs 8 past device 1's;
            // the pick also enables only device 2.
            rig.Press("SOURCESELECT.DEV2_INPUT_CMD[3]");
            AssertEnabled("2");
            rig.Press("SOURCESELECT.SCREEN1_LAYERSRC_CMD[2]");
            rig.Press("SOURCESELECT.SCREEN2_LAYERSRC_CMD[4]");
            rig.Press("SOURCESELECT.AUX1_LAYERSRC_CMD[1]");
            rig.Press("SOURCESELECT.MVW_WIDGETSRC_CMD[7]");
            rig.WaitFor("SOURCESELECT.SCREEN1_LAYERSRC_FB[2]", "11");
            rig.WaitFor("SOURCESELECT.SCREEN2_LAYERSRC_FB[4]", "11");
            rig.WaitFor("SOURCESELECT.AUX1_LAYERSRC_FB[1]", "11");
            rig.WaitFor("SOURCESELECT.MVW_WIDGETSRC_FB[7]", "11");
        }

        [Fact]
        public void EncodingTableOffsetsEachKindOfSource()
        {
            // Device inputs are offset per device: device 3 input 2 is 16 and device 4 input 1 is
            // 19. A shared input encodes as the value set for its slot, 40 here, and enables all
            // four devices.
            Assert.Equal("5", Route("DEV1_INPUT_CMD[5]"));
            Assert.Equal("16", Route("DEV3_INPUT_CMD[2]"));
            Assert.Equal("19", Route("DEV4_INPUT_CMD[1]"));
            rig.Send("SOURCESELECT.SHARED_INPUT_VAL[2] 40");
            Assert.Equal("40", Route("SHARED_INPUT_CMD[2]"));
            AssertEnabled("1234");
            // Images start at 300, so device 1 image 2 is 302. Each later device starts after the
            // previous one's images, at 312, 318 and 322.
            Assert.Equal("302", Route("DEV1_IMAGES_CMD[2]"));
            Assert.Equal("313", Route("DEV2_IMAGES_CMD[1]"));
            Assert.Equal("319", Route("DEV3_IMAGES_CMD[1]"));
            Assert.Equal("323", Route("DEV4_IMAGES_CMD[1]"));
            AssertEnabled("4");
            // Shared image 3 is 303. Preview, program, color, aux and timer start at 500, 600,
            // 700, 900 and 1000, and no source is 0. After these picks all four devices read
            // enabled again.
            Assert.Equal("303", Route("SHARED_IMAGES_CMD[3]"));
            Assert.Equal("502", Route("SCREEN_PRV_CMD[2]"));
            Assert.Equal("601", Route("SCREEN_PRG_CMD[1]"));
            Assert.Equal("700", Route("COLOR_CMD"));
            Assert.Equal("901", Route("AUX_CMD[1]"));
            Assert.Equal("1002", Route("TIMER_CMD[2]"));
            Assert.Equal("0", Route("NOSOURCE_CMD"));
            AssertEnabled("1234");
        }

        [Fact]
        public void DestinationsAreNamedFromTheirRealFeedback()
        {
            rig.Send("SOURCESELECT.DEV1_INPUTNAME[5] Camera", "SOURCESELECT.DEV2_INPUTNAME[3] Laptop");
            // 5 decodes to device 1 input 5 and 11 to device 2 input 3, the same way on screen
            // layers, aux layers and multiviewer widgets.
            rig.Send("SOURCESELECT.SCREEN1_LAYERSRC_REALFB[1] 5", "SOURCESELECT.SCREEN2_LAYERSRC_REALFB[2] 11");
            rig.Send("SOURCESELECT.AUX1_LAYERSRC_REALFB[2] 5", "SOURCESELECT.MVW_WIDGET_REALFB[9] 5");
            rig.WaitFor("SOURCESELECT.LAYER_SCREEN1_NAME[1]", "Camera");
            rig.WaitFor("SOURCESELECT.LAYER_SCREEN2_NAME[2]", "Laptop");
            rig.WaitFor("SOURCESELECT.LAYER_AUX1_NAME[2]", "Camera");
            rig.WaitFor("SOURCESELECT.MVW_WIDGET_NAME[9]", "Camera");
        }

        [Fact]
        public void SourceNamesFollowTheirRanges()
        {
            rig.Send("SOURCESELECT.TIMERNAME[2] Clock", "SOURCESELECT.AUXNAME[1] Aux", "SOURCESELECT.SCREENNAME[2] Main",
                "SOURCESELECT.DEV1_IMAGENAME[5] Logo", "SOURCESELECT.DEV2_IMAGENAME[3] Slide",
                "SOURCESELECT.DEV1_INPUTNAME[5] Camera", "SOURCESELECT.SHARED_INPUT_VAL[4] 5", "SOURCESELECT.SHARED_INPUTNAME[4] Shared cam");
            // Each pair is a real feedback value and the name it should decode to. 950 still names
            // aux 1, and both 700 and 800 read Color. Screens get a Prg- or Prv- prefix. 5 reads
            // the shared input's name, not device 1 input 5's Camera, because shared slot 4 holds
            // value 5.
            var expected = new[]
            {
                ("1002", "Clock"), ("950", "Aux"), ("800", "Color"), ("700", "Color"), ("602", "Prg-Main"), ("502", "Prv-Main"),
                ("305", "Logo"), ("5", "Shared cam"), ("0", ""),
            };
            foreach (var (value, name) in expected)
            {
                rig.Send("SOURCESELECT.SCREEN1_LAYERSRC_REALFB[3] " + value);
                rig.WaitFor("SOURCESELECT.LAYER_SCREEN1_NAME[3]", name);
            }
            // Screen 2 decodes with device 2: images above device 1's 12 drop that count.
            rig.Send("SOURCESELECT.SCREEN2_LAYERSRC_REALFB[3] 315");
            rig.WaitFor("SOURCESELECT.LAYER_SCREEN2_NAME[3]", "Slide");
            rig.Send("SOURCESELECT.SCREEN2_LAYERSRC_REALFB[3] 305");
            rig.WaitFor("SOURCESELECT.LAYER_SCREEN2_NAME[3]", "Logo");
            // Image 12 is the last of device 1's twelve, so 312 names device 1's image 12 rather
            // than a device 2 image.
            rig.Send("SOURCESELECT.DEV1_IMAGENAME[12] Map", "SOURCESELECT.SCREEN2_LAYERSRC_REALFB[3] 312");
            rig.WaitFor("SOURCESELECT.LAYER_SCREEN2_NAME[3]", "Map");
        }
    }
}
