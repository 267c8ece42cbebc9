/*
 * Checks how voice parts are parsed from LRC lines and from the player's own format, the built-in
 * play flow list, and the review curve's intervals. Each test calls static members directly, so
 * none of them needs setup or shared state.
 */
using System;
using EZMemoLib;
using Xunit;

namespace Remember.Tests
{
    public class VoicePartTests
    {
        [Fact]
        public void ParseVoicePartLrc_TakesTextAndStartFromTheLineAndEndFromTheNext()
        {
            // "[00:01.50]" means 1 s plus 50 hundredths, so the start is 1500 ms; the end comes
            // from the next line's stamp, 3.2 s.
            VoicePart part = Player.ParseVoicePartLrc("[00:01.50]Good morning", "[00:03.20]Good night");

            Assert.Equal("Good morning", part.FileMark);
            Assert.Equal(TimeSpan.FromMilliseconds(1500), part.PartStart);
            Assert.Equal(TimeSpan.FromMilliseconds(3200), part.PartEnd);
            // A line stamped at zero is expected to produce no part.
            Assert.Null(Player.ParseVoicePartLrc("[00:00.00]Title", "[00:01.50]Good morning"));
        }

        [Fact]
        public void ParseVoicePart_ReadsWhatBuildVoicePartWrote()
        {
            // The values 1.5 s and 1 min 2 s check that fractions and minutes both survive a
            // build-then-parse round trip.
            string sound = Player.BuildVoicePart(new VoicePart
            {
                PartStart = TimeSpan.FromMilliseconds(1500),
                PartEnd = new TimeSpan(0, 1, 2),
                FileMark = "L"
            });

            VoicePart part = Player.ParseVoicePart(sound);

            Assert.Equal(TimeSpan.FromMilliseconds(1500), part.PartStart);
            Assert.Equal(new TimeSpan(0, 1, 2), part.PartEnd);
            Assert.Equal("L", part.FileMark);
        }

        [Fact]
        public void GetPlayFlows_StartsWithTheDefaultFlow()
        {
            var flows = Player.GetPlayFlows();

            // Exactly five flows are expected, with the default one first.
            Assert.Equal(5, flows.Count);
            Assert.Equal("", flows[0].FlowMark);
            Assert.Contains(flows, f => f.FlowMark == "S=QADP");
        }

        [Fact]
        public void GetNextMinutes_FollowsTheCurveThenWaitsThirtyDays()
        {
            // Step 0 waits 20 minutes and step 3 waits 1440 minutes, which is one day; step 12 is
            // expected to be past the curve and to wait 43200 minutes, which is 30 days.
            Assert.Equal(20, Curve.GetNextMinutes(0));
            Assert.Equal(1440, Curve.GetNextMinutes(3));
            Assert.Equal(30 * 24 * 60, Curve.GetNextMinutes(12));
        }
    }
}
