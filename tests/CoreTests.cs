using System;
using GartaRex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class CoreTests
    {
        [Fact]
        public void UnixTimeRoundTripsThroughLocalTime()
        {
            DateTime t = Utility.UnixTimeToDateTime(1700000000);
            Assert.Equal(1700000000, t.DateTimeToUnixTime());
            Assert.Equal(1700000000 + 1800, Utility.DateTimeToUnixTime(t.AddMinutes(30)));
        }

        [Fact]
        public void RunningDialogLoadsItsBackground()
        {
            using (var r = new running("t", "m", ProgressPosition.middleCenter))
                Assert.NotNull(r.BackgroundImage);
        }
    }
}
