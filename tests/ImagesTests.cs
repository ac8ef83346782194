/*
 * Checks the images module against the bench's simulated device for two still slots. A refresh
 * reads each still's status and then asks for the label only of stills reported valid. Single
 * property changes pushed by the device update the matching outputs without a refresh. Width and
 * height are combined into a format string such as 1920x1080.
 */
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>004 with IMAGEOFFSET 0 and DEVICEIMAGENUMBER 2: still 1 is valid, still 2 is not.</summary>
    [Collection("bench")]
    public class ImagesTests
    {
        /// <summary>
        /// Prefix of still 2 in the device tree.
        /// </summary>
        const string Still2 = "DeviceObject/$still/@items/2/";
        readonly Bench bench;
        readonly Rig rig;

        public ImagesTests(Bench bench)
        {
            this.bench = bench;
            rig = bench.Rig;
        }

        [Fact]
        public void RefreshReadsTheStatusThenTheDetailsOfValidStills()
        {
            int received = bench.ReceivedMark();
            rig.Press("IMAGES.REFRESHINFOS");
            // The closing quote makes this match a request for the whole status object, not for a
            // single property under it.
            bench.Received(received, "\"get\"", "$still/@items/1/status\"");
            bench.Received(received, "\"get\"", "$still/@items/2/status\"");
            bench.Received(received, "\"get\"", "$still/@items/1/control/@props/label");
            rig.WaitFor("IMAGES.AVAILABLE_FB[1]", "1");
            rig.WaitFor("IMAGES.VALID_FB[1]", "1");
            rig.WaitFor("IMAGES.USEDINPREVIEW_FB[1]", "1");
            rig.WaitFor("IMAGES.USEDINPROGRAM_FB[1]", "0");
            rig.WaitFor("IMAGES.OUTOFCAPABILITIES_FB[1]", "0");
            rig.WaitFor("IMAGES.IMAGEWIDTH_FB[1]", "1920");
            rig.WaitFor("IMAGES.IMAGEHEIGHT_FB[1]", "1080");
            rig.WaitFor("IMAGES.FORMAT_FB[1]", "1920x1080");
            rig.WaitFor("IMAGES.CAPABILITIES_FB[1]", "4K");
            rig.WaitFor("IMAGES.LABEL_FB[1]", "Logo");
            rig.WaitFor("IMAGES.IS_SHARED[1]", "1");
            rig.WaitFor("IMAGES.AVAILABLE_FB[2]", "1");
            rig.WaitFor("IMAGES.VALID_FB[2]", "0");
            // Two seconds pass before counting, so that a late label request for still 2 would
            // already be in the log.
            Thread.Sleep(2000);
            Assert.Equal(0, bench.CountReceived(received, "$still/@items/2/control/@props/label"));
            Assert.Equal("", rig.Program.Get("IMAGES.LABEL_FB[2]"));
        }

        [Fact]
        public void SinglePropertyChangesUpdateTheOutputs()
        {
            // All of still 2's properties change at once and each output follows; the format is
            // rebuilt as 640x480.
            bench.Set(Still2 + "status/@props/isValid", "true", Still2 + "status/@props/imageWidth", "640",
                Still2 + "status/@props/imageHeight", "480", Still2 + "status/@props/isOnProgram", "true",
                Still2 + "status/@props/outOfCapability", "true", Still2 + "control/@props/label", "\"Slide 2\"");
            rig.WaitFor("IMAGES.VALID_FB[2]", "1");
            rig.WaitFor("IMAGES.IMAGEWIDTH_FB[2]", "640");
            rig.WaitFor("IMAGES.FORMAT_FB[2]", "640x480");
            rig.WaitFor("IMAGES.USEDINPROGRAM_FB[2]", "1");
            rig.WaitFor("IMAGES.OUTOFCAPABILITIES_FB[2]", "1");
            rig.WaitFor("IMAGES.LABEL_FB[2]", "Slide 2");
            rig.WaitFor("IMAGES.CAPABILITIES_FB[2]", "1080p");
            // Availability is tracked on its own, apart from validity.
            bench.Set(Still2 + "status/@props/isAvailable", "false");
            rig.WaitFor("IMAGES.AVAILABLE_FB[2]", "0");
            // Puts still 2 back to available and not valid, the state the refresh test expects.
            bench.Set(Still2 + "status/@props/isAvailable", "true", Still2 + "status/@props/isValid", "false",
                Still2 + "status/@props/isOnProgram", "false", Still2 + "status/@props/outOfCapability", "false",
                Still2 + "status/@props/imageWidth", "1280", Still2 + "status/@props/imageHeight", "720", Still2 + "control/@props/label", "\"Slide\"");
            rig.WaitFor("IMAGES.VALID_FB[2]", "0");
        }

        [Fact]
        public void StillsOutsideTheSlotRangeAreIgnored()
        {
            // Stills 3 and 0 fall outside slots 1 and 2 and change nothing; only still 1's label
            // lands.
            bench.Set("DeviceObject/$still/@items/3/control/@props/label", "\"Third\"",
                "DeviceObject/$still/@items/0/control/@props/label", "\"Zero\"",
                "DeviceObject/$still/@items/1/control/@props/label", "\"Logo 2\"");
            rig.WaitFor("IMAGES.LABEL_FB[1]", "Logo 2");
            Assert.Equal("", rig.Program.Get("IMAGES.LABEL_FB[3]"));
            // Still 1's label is set back to Logo for the other tests.
            bench.Set("DeviceObject/$still/@items/1/control/@props/label", "\"Logo\"");
            rig.WaitFor("IMAGES.LABEL_FB[1]", "Logo");
        }
    }
}
