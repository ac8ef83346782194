/*
 * Drives the audio selection module on a rig loaded with selection.json. A source is picked first,
 * and each output press then copies that pick into the output's feedback. Real feedback coming in
 * is turned back into a source name according to the range its number falls in.
 */
using Xunit;

namespace Tests
{
    public class AudioSourceSelectionTests
    {
        readonly Rig rig = new Rig("selection.json");

        [Fact]
        public void PickedSourceIsRoutedToEveryPushedOutput()
        {
            // Each output press copies the pick held at that moment, so audio output 1 and
            // multiviewer output 2 both read 5.
            rig.Press("AUDIOSELECT.AUDIOIN_CMD[5]");
            rig.Press("AUDIOSELECT.AUDIOOUT_CMD[1]");
            rig.Press("AUDIOSELECT.MVWOUT_CMD[2]");
            rig.WaitFor("AUDIOSELECT.AUDIOOUT_FB[1]", "5");
            rig.WaitFor("AUDIOSELECT.MVWOUT_FB[2]", "5");

            // Dante input 3 is encoded as 512 plus 3, so the Dante output reads 515.
            rig.Press("AUDIOSELECT.DANTEIN_CMD[3]");
            rig.Press("AUDIOSELECT.DANTEOUT_CMD[4]");
            rig.WaitFor("AUDIOSELECT.DANTEOUT_FB[4]", "515");

            // No source encodes as 0 and reaches only audio output 1, which is pressed after it;
            // multiviewer output 2, pushed earlier, keeps 5.
            rig.Press("AUDIOSELECT.NOSOURCE_CMD");
            rig.Press("AUDIOSELECT.AUDIOOUT_CMD[1]");
            rig.WaitFor("AUDIOSELECT.AUDIOOUT_FB[1]", "0");
            Assert.Equal("5", rig.Program.Get("AUDIOSELECT.MVWOUT_FB[2]"));
        }

        [Fact]
        public void RealFeedbackIsNamedByItsRange()
        {
            rig.Send("AUDIOSELECT.INPUTNAME[16] Lectern", "AUDIOSELECT.DANTEINNAME[8] Stage box");
            // 16 names analog input 16, and 520 names Dante input 8 (520 minus 512). Valid numbers
            // with no such name (17, 512 and 521 here) read Unhandled Valid Src, and 0 reads
            // empty.
            rig.Send("AUDIOSELECT.AUDIOOUT_REAL_FB[1] 16");
            rig.WaitFor("AUDIOSELECT.AUDIOOUT_NAME[1]", "Lectern");
            rig.Send("AUDIOSELECT.DANTEOUT_REAL_FB[2] 520");
            rig.WaitFor("AUDIOSELECT.DANTEOUT_NAME[2]", "Stage box");
            rig.Send("AUDIOSELECT.MVWOUT_REAL_FB[3] 17");
            rig.WaitFor("AUDIOSELECT.MVWOUT_NAME[3]", "Unhandled Valid Src");
            rig.Send("AUDIOSELECT.AUDIOOUT_REAL_FB[1] 512");
            rig.WaitFor("AUDIOSELECT.AUDIOOUT_NAME[1]", "Unhandled Valid Src");
            rig.Send("AUDIOSELECT.DANTEOUT_REAL_FB[2] 521");
            rig.WaitFor("AUDIOSELECT.DANTEOUT_NAME[2]", "Unhandled Valid Src");
            rig.Send("AUDIOSELECT.MVWOUT_REAL_FB[3] 0");
            rig.WaitFor("AUDIOSELECT.MVWOUT_NAME[3]", "");
        }
    }
}
