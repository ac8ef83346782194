/*
 * Checks the multiviewer module for output 1: status and polling, widget switching, source codes,
 * position and size, presets, and sources picked through the source selection. Widget feedback
 * index n maps to device widget n−1, so WIDGETENABLED_FB[4] follows $widget item 3. Commands go
 * out as replace frames under control, while most feedback follows the device's status values,
 * which the tests set through bench.Set. Enabling gates both the poll and widget commands, and
 * SetEnabled is used to turn it back on before a test ends.
 */
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>009 on multiviewer output 1, wired to 002's widget destinations.</summary>
    [Collection("bench")]
    public class MultiviewerTests
    {
        /// <summary>
        /// Device path of multiviewer output 1; Widget appends the widget list below it.
        /// </summary>
        const string Output = "DeviceObject/$monitoring/@items/1/";
        const string Widget = Output + "layout/$widget/@items/";
        readonly Bench bench;
        readonly Rig rig;

        public MultiviewerTests(Bench bench)
        {
            this.bench = bench;
            rig = bench.Rig;
        }

        void SetEnabled(bool enabled)
        {
            bench.Set(Output + "status/@props/isEnabled", enabled ? "true" : "false");
            // Waiting for the feedback ensures the program has taken the change before the next
            // step.
            rig.WaitFor("MULTIVIEWER.ENABLED_FB", enabled ? "1" : "0");
        }

        [Fact]
        public void StatusThenTheFullPollWhileEnabled()
        {
            rig.WaitFor("MULTIVIEWER.AVAILABLE_FB", "1");
            rig.WaitFor("MULTIVIEWER.ENABLED_FB", "1");
            rig.WaitFor("MULTIVIEWER.VALIDOUTPUT_FB", "1");
            rig.WaitFor("MULTIVIEWER.WIDTH_FB", "1920");
            rig.WaitFor("MULTIVIEWER.HEIGHT_FB", "1080");
            rig.WaitFor("MULTIVIEWER.LABEL_FB[1]", "Control room");
            rig.WaitFor("MULTIVIEWER.IS_GLOBAL_FB", "1");
            rig.WaitFor("MULTIVIEWER.WIDGETENABLED_FB[3]", "1");
            rig.WaitFor("MULTIVIEWER.WIDGETTOP_FB[3]", "540");
            rig.WaitFor("MULTIVIEWER.WIDGETENABLED_FB[4]", "0");
            rig.WaitFor("MULTIVIEWER.PRESETAVAILABLE_FB[2]", "1");

            int mark = rig.Mark(), received = bench.ReceivedMark();
            // Disabling yields a warning, and the widget poll does not run while disabled, so
            // widget item 0 is not read.
            SetEnabled(false);
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayMultiviewer-WARN: The following Multiviewer is not available or ready 1");
            Assert.Equal(0, bench.CountReceived(received, "$widget/@items/0/status/@props/isEnabled"));
            SetEnabled(true);
            // Enabling again starts the full poll, which reaches widget item 63 and preset bank
            // item 50.
            bench.Received(received, "\"get\"", "$widget/@items/63/status/@props/isEnabled");
            bench.Received(received, "\"get\"", "monitoringBank/$bank/@items/50/status/@props/isValid");

            bench.Set(Output + "status/@props/isValid", "false");
            rig.WaitFor("MULTIVIEWER.VALIDOUTPUT_FB", "0");
            bench.Set(Output + "status/@props/isValid", "true");
            rig.WaitFor("MULTIVIEWER.VALIDOUTPUT_FB", "1");
            // The quoted string "VALID" is not taken as true and gives 0.
            bench.Set(Output + "status/@props/isValid", "\"VALID\"");
            rig.WaitFor("MULTIVIEWER.VALIDOUTPUT_FB", "0");
            // A refresh reads the output again and ends with the valid feedback back at 1.
            rig.Press("MULTIVIEWER.REFRESHINFOS");
            rig.WaitFor("MULTIVIEWER.VALIDOUTPUT_FB", "1");
        }

        [Fact]
        public void WidgetsAreSwitchedOnAndOffUnlessTheMultiviewerIsDisabled()
        {
            int received = bench.ReceivedMark();
            rig.Press("MULTIVIEWER.ENABLEWIDGET_CMD[4]");
            // Index 4 addresses widget item 3.
            bench.Received(received, "\"replace\"", "$widget/@items/3/control/@props/enable", "true");
            // Feedback follows status isEnabled, not the command; once the widget is on, its width
            // reads 960.
            bench.Set(Widget + "3/status/@props/isEnabled", "true");
            rig.WaitFor("MULTIVIEWER.WIDGETENABLED_FB[4]", "1");
            rig.WaitFor("MULTIVIEWER.WIDGETWIDTH_FB[4]", "960");
            // The toggle sends false because the widget is now enabled.
            rig.Press("MULTIVIEWER.TOGGLEENABLEWIDGET_CMD[4]");
            bench.Received(received, "\"replace\"", "$widget/@items/3/control/@props/enable", "false");
            // A fresh mark, so the toggle's false frame does not satisfy the check for the disable
            // command.
            received = bench.ReceivedMark();
            rig.Press("MULTIVIEWER.DISABLEWIDGET_CMD[4]");
            bench.Received(received, "\"replace\"", "$widget/@items/3/control/@props/enable", "false");
            bench.Set(Widget + "3/status/@props/isEnabled", "false");
            rig.WaitFor("MULTIVIEWER.WIDGETENABLED_FB[4]", "0");
            // A disabled widget reports width 0.
            rig.WaitFor("MULTIVIEWER.WIDGETWIDTH_FB[4]", "0");

            SetEnabled(false);
            int mark = rig.Mark();
            received = bench.ReceivedMark();
            // With the multiviewer disabled, the command is refused with a warning and no enable
            // frame is sent.
            rig.Press("MULTIVIEWER.ENABLEWIDGET_CMD[1]");
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayMultiviewer-WARN: Multiviewer 1 is not enabled ");
            Assert.Equal(0, bench.CountReceived(received, "control/@props/enable"));
            SetEnabled(true);
        }

        [Fact]
        public void WidgetSourceIsSentAndDecodedBack()
        {
            int received = bench.ReceivedMark();
            // 305 encodes STILL_5, and the device's STILL_1 decodes back to 301.
            rig.Send("MULTIVIEWER.WIDGETSOURCE_CMD[2] 305");
            bench.Received(received, "\"replace\"", "$widget/@items/1/control/@props/source", "\"STILL_5\"");
            rig.WaitFor("MULTIVIEWER.WIDGETSOURCE_FB[2]", "305");
            bench.Set(Widget + "1/control/@props/source", "\"STILL_1\"");
            rig.WaitFor("MULTIVIEWER.WIDGETSOURCE_FB[2]", "301");
        }

        [Fact]
        public void SourceNumbersAndNamesMapBothWays()
        {
            // Sources are coded by range: IN_n is n, STILL_n is 300+n, PREVIEW_Sn is 500+n,
            // PROGRAM_Sn is 600+n, An is 900+n, TIMER_n is 1000+n, and 0 is NONE.
            var table = new[] { ("12", "IN_12"), ("302", "STILL_2"), ("503", "PREVIEW_S3"), ("601", "PROGRAM_S1"), ("901", "A1"), ("1002", "TIMER_2"), ("0", "NONE") };
            foreach (var (number, name) in table)
            {
                int received = bench.ReceivedMark();
                rig.Send("MULTIVIEWER.WIDGETSOURCE_CMD[3] " + number);
                bench.Received(received, "$widget/@items/2/control/@props/source", "\"" + name + "\"");
                rig.WaitFor("MULTIVIEWER.WIDGETSOURCE_FB[3]", number);
            }
            // Setting the device directly checks decoding alone and puts PROGRAM_S1 back on widget
            // item 2.
            bench.Set(Widget + "2/control/@props/source", "\"PROGRAM_S1\"");
            rig.WaitFor("MULTIVIEWER.WIDGETSOURCE_FB[3]", "601");
        }

        [Fact]
        public void WidgetPositionAndSizeAreSentAndFollowTheDevice()
        {
            int received = bench.ReceivedMark();
            // TOP maps to posV, LEFT to posH, WIDTH to sizeH and HEIGHT to sizeV.
            rig.Send("MULTIVIEWER.WIDGETTOP_CMD[2] 100", "MULTIVIEWER.WIDGETLEFT_CMD[2] 200",
                "MULTIVIEWER.WIDGETWIDTH_CMD[2] 640", "MULTIVIEWER.WIDGETHEIGHT_CMD[2] 360");
            // The match includes the closing brace, so the value must be a bare JSON number rather
            // than a quoted string.
            bench.Received(received, "\"replace\"", "$widget/@items/1/control/@props/posV\",\"value\":100}");
            bench.Received(received, "\"replace\"", "$widget/@items/1/control/@props/posH\",\"value\":200}");
            bench.Received(received, "\"replace\"", "$widget/@items/1/control/@props/sizeH\",\"value\":640}");
            bench.Received(received, "\"replace\"", "$widget/@items/1/control/@props/sizeV\",\"value\":360}");
            // Feedback follows the status values, so the device's status is set to match.
            bench.Set(Widget + "1/status/@props/posV", "100", Widget + "1/status/@props/posH", "200",
                Widget + "1/status/@props/sizeH", "640", Widget + "1/status/@props/sizeV", "360");
            rig.WaitFor("MULTIVIEWER.WIDGETTOP_FB[2]", "100");
            rig.WaitFor("MULTIVIEWER.WIDGETLEFT_FB[2]", "200");
            rig.WaitFor("MULTIVIEWER.WIDGETWIDTH_FB[2]", "640");
            rig.WaitFor("MULTIVIEWER.WIDGETHEIGHT_FB[2]", "360");
            // Restores the widget's starting geometry.
            bench.Set(Widget + "1/status/@props/posV", "0", Widget + "1/status/@props/posH", "960",
                Widget + "1/status/@props/sizeH", "960", Widget + "1/status/@props/sizeV", "540");
            rig.WaitFor("MULTIVIEWER.WIDGETHEIGHT_FB[2]", "540");
        }

        [Fact]
        public void PresetsAreListedAndRecalledWhenAvailable()
        {
            rig.WaitFor("MULTIVIEWER.PRESETAVAILABLE_FB[1]", "1");
            rig.WaitFor("MULTIVIEWER.PRESETLABEL_FB[1]", "Quad");
            rig.WaitFor("MULTIVIEWER.PRESETLABEL_FB[2]", "Program only");
            rig.WaitFor("MULTIVIEWER.PRESETAVAILABLE_FB[3]", "0");
            int received = bench.ReceivedMark(), mark = rig.Mark();
            // Preset 2 loads through slot 2 for output 1, and LASTPRESETCALLED_FB then reports 2.
            rig.Send("MULTIVIEWER.RECALLPRESET_CMD 2");
            bench.Received(received, "\"replace\"", "monitoringBank/control/load/$slot/@items/2/$output/@items/1/@props/xRequest", "true");
            rig.WaitFor("MULTIVIEWER.LASTPRESETCALLED_FB", "2");
            // Preset 3 is not available, so it is refused with a warning and no frame names slot
            // 3.
            rig.Send("MULTIVIEWER.RECALLPRESET_CMD 3");
            rig.Saw(mark, "MAIN.MESSAGE", "AnalogwayMultiviewer-WARN: Multiviewer preset 3 is not available ");
            Thread.Sleep(300);
            Assert.Equal(0, bench.CountReceived(received, "$slot/@items/3/"));
        }

        [Fact]
        public void ASourcePickedOnTheSelectionReachesTheWidgetAndIsNamed()
        {
            // The names given to input 3 and image 2 of the selection are what the widget name
            // shows.
            rig.Send("SOURCESELECT.DEV1_INPUTNAME[3] Camera 3", "SOURCESELECT.DEV1_IMAGENAME[2] Sponsor");
            int received = bench.ReceivedMark();
            // The input is picked on the selection first; the widget command then sends that pick,
            // so input 3 goes out as IN_3 to widget item 0.
            rig.Press("SOURCESELECT.DEV1_INPUT_CMD[3]");
            rig.Press("SOURCESELECT.MVW_WIDGETSRC_CMD[1]");
            bench.Received(received, "\"replace\"", "$widget/@items/0/control/@props/source", "\"IN_3\"");
            rig.WaitFor("SOURCESELECT.MVW_WIDGET_NAME[1]", "Camera 3");
            bench.Set(Widget + "0/control/@props/source", "\"STILL_2\"");
            // A source set on the device is also named through the selection: STILL_2 shows image
            // 2's name.
            rig.WaitFor("SOURCESELECT.MVW_WIDGET_NAME[1]", "Sponsor");
            // Puts widget item 0 back to IN_1.
            bench.Set(Widget + "0/control/@props/source", "\"IN_1\"");
        }
    }
}
