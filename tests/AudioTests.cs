/*
 * Checks the audio module against a simulated device shared through the bench fixture. Rig presses
 * and sends go out as replace requests on the device's rx and tx paths, and device state set on
 * the bench comes back as feedback. Channel indices are packed eight to a block, so index n means
 * block (n-1)/8+1, channel (n-1)%8+1. Source values 1 to 512 are analog input channels and values
 * from 513 are Dante channels. Each test marks the received log first so it matches only requests
 * caused after the mark.
 */
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>003 on audio device 1, wired to 001 as a SIMPL program would.</summary>
    [Collection("bench")]
    public class AudioTests
    {
        /// <summary>
        /// Prefix of audio device 1 in the device tree, used when setting device state directly
        /// from the bench.
        /// </summary>
        const string Audio = "DeviceObject/audio/control/$device/@items/1/";
        readonly Bench bench;
        readonly Rig rig;

        public AudioTests(Bench bench)
        {
            this.bench = bench;
            rig = bench.Rig;
        }

        [Fact]
        public void ReceiveChannelMutesFollowTheDevice()
        {
            // Receive index 10 is block 2, channel 2 (8 + 2), so it addresses INPUT_2_CHANNEL_2;
            // Dante receive index 3 stays in block 1 as DANTE_1_CHANNEL_3.
            int received = bench.ReceivedMark();
            rig.Press("AUDIO.INMUTEON_CMD[10]");
            bench.Received(received, "\"replace\"", "$rx/@items/INPUT_2_CHANNEL_2/control/@props/mute", "true");
            rig.WaitFor("AUDIO.INMUTEISON_FB[10]", "1");
            rig.Press("AUDIO.INMUTEOFF_CMD[10]");
            rig.WaitFor("AUDIO.INMUTEISON_FB[10]", "0");
            rig.Press("AUDIO.DANTEINMUTEON_CMD[3]");
            bench.Received(received, "\"replace\"", "$rx/@items/DANTE_1_CHANNEL_3/control/@props/mute", "true");
            rig.WaitFor("AUDIO.DANTEINMUTEISON_FB[3]", "1");
            rig.Press("AUDIO.DANTEINMUTEOFF_CMD[3]");
            rig.WaitFor("AUDIO.DANTEINMUTEISON_FB[3]", "0");
        }

        [Fact]
        public void TransmitChannelMutesFollowTheDevice()
        {
            int received = bench.ReceivedMark();
            // Transmit index 9 is OUTPUT_2 channel 1, Dante index 8 is DANTE_1 channel 8, and
            // multiviewer index 16 is MVW_2 channel 8.
            rig.Press("AUDIO.OUTMUTEON_CMD[9]");
            bench.Received(received, "\"replace\"", "$tx/@items/OUTPUT_2/$channel/@items/1/control/@props/mute", "true");
            rig.WaitFor("AUDIO.OUTMUTEISON_FB[9]", "1");
            rig.Press("AUDIO.DANTEOUTMUTEON_CMD[8]");
            bench.Received(received, "\"replace\"", "$tx/@items/DANTE_1/$channel/@items/8/control/@props/mute", "true");
            rig.WaitFor("AUDIO.DANTEOUTMUTEISON_FB[8]", "1");
            rig.Press("AUDIO.MVWMUTEON_CMD[16]");
            bench.Received(received, "\"replace\"", "$tx/@items/MVW_2/$channel/@items/8/control/@props/mute", "true");
            rig.WaitFor("AUDIO.MVWMUTEISON_FB[16]", "1");
            rig.Press("AUDIO.OUTMUTEOFF_CMD[9]");
            rig.Press("AUDIO.DANTEOUTMUTEOFF_CMD[8]");
            rig.Press("AUDIO.MVWMUTEOFF_CMD[16]");
            rig.WaitFor("AUDIO.OUTMUTEISON_FB[9]", "0");
            rig.WaitFor("AUDIO.DANTEOUTMUTEISON_FB[8]", "0");
            rig.WaitFor("AUDIO.MVWMUTEISON_FB[16]", "0");
        }

        [Fact]
        public void SourcesAreRoutedAndDecodedBack()
        {
            int received = bench.ReceivedMark();
            // Output index 20 is OUTPUT_3 channel 4, and source 21 is INPUT_3_CHANNEL_5 (16 + 5).
            // Dante source 523 is 11 past 512, which is DANTE_2_CHANNEL_3.
            rig.Send("AUDIO.OUTSRC_CMD[20] 21");
            bench.Received(received, "\"replace\"", "$tx/@items/OUTPUT_3/$channel/@items/4/control/@props/source", "\"INPUT_3_CHANNEL_5\"");
            rig.WaitFor("AUDIO.OUTSRC_FB[20]", "21");
            rig.Send("AUDIO.DANTEOUTSRC_CMD[10] 523");
            bench.Received(received, "\"replace\"", "$tx/@items/DANTE_2/$channel/@items/2/control/@props/source", "\"DANTE_2_CHANNEL_3\"");
            rig.WaitFor("AUDIO.DANTEOUTSRC_FB[10]", "523");
            // Source 0 is sent as NONE, and the feedback reads back 0 rather than the 8 sent just
            // before.
            rig.Send("AUDIO.MVWOUTSRC_CMD[12] 8", "AUDIO.MVWOUTSRC_CMD[12] 0");
            bench.Received(received, "\"replace\"", "$tx/@items/MVW_2/$channel/@items/4/control/@props/source", "\"NONE\"");
            rig.WaitFor("AUDIO.MVWOUTSRC_FB[12]", "0");
        }

        [Fact]
        public void LevelDetectionFollowsTheDevice()
        {
            // Level detection is pushed from the device side with no press. Each flag lands on the
            // index of its channel: channel 2 of INPUT_1 sets receive index 2, and channel 6 of
            // MVW_1 sets multiviewer index 6.
            bench.Set(Audio + "$rx/@items/INPUT_1_CHANNEL_2/status/@props/isLevelDetected", "true",
                Audio + "$rx/@items/DANTE_1_CHANNEL_4/status/@props/isLevelDetected", "true",
                Audio + "$tx/@items/OUTPUT_1/$channel/@items/3/status/@props/isLevelDetected", "true",
                Audio + "$tx/@items/DANTE_1/$channel/@items/5/status/@props/isLevelDetected", "true",
                Audio + "$tx/@items/MVW_1/$channel/@items/6/status/@props/isLevelDetected", "true");
            rig.WaitFor("AUDIO.INAUDIODETECTED_FB[2]", "1");
            rig.WaitFor("AUDIO.DANTEINAUDIODETECTED_FB[4]", "1");
            rig.WaitFor("AUDIO.OUTAUDIODETECTED_FB[3]", "1");
            rig.WaitFor("AUDIO.DANTEOUTAUDIODETECTED_FB[5]", "1");
            rig.WaitFor("AUDIO.MVWOUTAUDIODETECTED_FB[6]", "1");
            // Clearing one flag drops only that channel's feedback back to 0.
            bench.Set(Audio + "$rx/@items/INPUT_1_CHANNEL_2/status/@props/isLevelDetected", "false");
            rig.WaitFor("AUDIO.INAUDIODETECTED_FB[2]", "0");
        }

        [Fact]
        public void RefreshAsksForWhatIsAvailable()
        {
            int received = bench.ReceivedMark();
            // Refresh asks for availability up to IN_64 and output 24, but reads channel state
            // only for the first blocks. The zero counts show that receive channels stop after
            // INPUT_3 and transmit channels after OUTPUT_2.
            rig.Press("AUDIO.REFRESHINFOS");
            bench.Received(received, "\"get\"", "IN_64/$plug/@items/1/status/@props/isAvailable");
            bench.Received(received, "\"get\"", "$output/@items/24/status/@props/isAvailable");
            bench.Received(received, "\"get\"", "$rx/@items/INPUT_3_CHANNEL_8/control/@props/mute");
            bench.Received(received, "\"get\"", "$rx/@items/DANTE_8_CHANNEL_8/status/@props/isLevelDetected");
            bench.Received(received, "\"get\"", "$tx/@items/OUTPUT_2/$channel/@items/8/control/@props/source");
            bench.Received(received, "\"get\"", "$tx/@items/MVW_2/$channel/@items/8/control/@props/source");
            Assert.Equal(0, bench.CountReceived(received, "$rx/@items/INPUT_4_CHANNEL"));
            Assert.Equal(0, bench.CountReceived(received, "$tx/@items/OUTPUT_3/"));
            // The answers to the refresh come back from the bench's device state as decoded source
            // numbers.
            rig.WaitFor("AUDIO.OUTSRC_FB[7]", "7");
            rig.WaitFor("AUDIO.MVWOUTSRC_FB[2]", "514");
        }

        [Fact]
        public void APickOnTheSelectionIsRoutedAndNamedFromTheDevice()
        {
            // Analog input 12 is INPUT_2_CHANNEL_4 and audio output 14 is OUTPUT_2 channel 6, so
            // the pick goes out as a replace on that channel's source.
            rig.Send("AUDIOSELECT.INPUTNAME[12] Choir", "AUDIOSELECT.INPUTNAME[13] Organ", "AUDIOSELECT.DANTEINNAME[6] Stage");
            int received = bench.ReceivedMark();
            rig.Press("AUDIOSELECT.AUDIOIN_CMD[12]");
            rig.Press("AUDIOSELECT.AUDIOOUT_CMD[14]");
            bench.Received(received, "\"replace\"", "$tx/@items/OUTPUT_2/$channel/@items/6/control/@props/source", "\"INPUT_2_CHANNEL_4\"");
            rig.WaitFor("AUDIOSELECT.AUDIOOUT_NAME[14]", "Choir");
            // The name follows the source the device reports, not the pick. Changing it on the
            // device to INPUT_2_CHANNEL_5, value 13, renames the output to Organ.
            bench.Set(Audio + "$tx/@items/OUTPUT_2/$channel/@items/6/control/@props/source", "\"INPUT_2_CHANNEL_5\"");
            rig.WaitFor("AUDIOSELECT.AUDIOOUT_NAME[14]", "Organ");

            // Dante pick 6 is sent as DANTE_1_CHANNEL_6, and multiviewer output 5, pushed with the
            // same pick, is named Stage too.
            rig.Press("AUDIOSELECT.DANTEIN_CMD[6]");
            rig.Press("AUDIOSELECT.DANTEOUT_CMD[7]");
            rig.Press("AUDIOSELECT.MVWOUT_CMD[5]");
            bench.Received(received, "\"replace\"", "$tx/@items/DANTE_1/$channel/@items/7/control/@props/source", "\"DANTE_1_CHANNEL_6\"");
            rig.WaitFor("AUDIOSELECT.DANTEOUT_NAME[7]", "Stage");
            rig.WaitFor("AUDIOSELECT.MVWOUT_NAME[5]", "Stage");
        }

        [Fact]
        public void ChannelPackingAndSourceNamesBothWays()
        {
            int received = bench.ReceivedMark();
            // Indices 16, 17 and 192 sit on block edges: 16 is INPUT_2 channel 8, 17 is INPUT_3
            // channel 1, and 192 is OUTPUT_24 channel 8 (23 × 8 + 8).
            rig.Press("AUDIO.INMUTEON_CMD[16]");
            rig.Press("AUDIO.INMUTEON_CMD[17]");
            rig.Press("AUDIO.OUTMUTEON_CMD[192]");
            bench.Received(received, "$rx/@items/INPUT_2_CHANNEL_8/control/@props/mute");
            bench.Received(received, "$rx/@items/INPUT_3_CHANNEL_1/control/@props/mute");
            bench.Received(received, "$tx/@items/OUTPUT_24/$channel/@items/8/control/@props/mute");
            rig.WaitFor("AUDIO.INMUTEISON_FB[16]", "1");
            rig.WaitFor("AUDIO.INMUTEISON_FB[17]", "1");
            rig.WaitFor("AUDIO.OUTMUTEISON_FB[192]", "1");

            // Each pair is a source number and the device name it encodes to. They cover the last
            // analog channel, the first and last channels of Dante 1, the start of Dante 2 and the
            // start of input 2.
            var names = new[] { ("512", "INPUT_64_CHANNEL_8"), ("513", "DANTE_1_CHANNEL_1"), ("520", "DANTE_1_CHANNEL_8"), ("521", "DANTE_2_CHANNEL_1"), ("9", "INPUT_2_CHANNEL_1") };
            foreach (var (number, name) in names)
            {
                // Output index 30 is OUTPUT_4 channel 6, and each number must come back unchanged
                // as its feedback.
                rig.Send("AUDIO.OUTSRC_CMD[30] " + number);
                bench.Received(received, "OUTPUT_4/$channel/@items/6/control/@props/source", "\"" + name + "\"");
                rig.WaitFor("AUDIO.OUTSRC_FB[30]", number);
            }
            // NONE reported by the device decodes back to 0.
            bench.Set(Audio + "$tx/@items/OUTPUT_4/$channel/@items/6/control/@props/source", "\"NONE\"");
            rig.WaitFor("AUDIO.OUTSRC_FB[30]", "0");
            // The mutes are switched off again so the shared device is left unmuted for the other
            // tests.
            rig.Press("AUDIO.INMUTEOFF_CMD[16]");
            rig.Press("AUDIO.INMUTEOFF_CMD[17]");
            rig.Press("AUDIO.OUTMUTEOFF_CMD[192]");
        }
    }
}
