using System.Linq;
using Agilent.B1500.DataModels;
using Xunit;

namespace TracerTest.Tests
{
    public class TraceRunTests
    {
        [Fact]
        public void SingleTraceGivesOneCurvePerSecondaryStep()
        {
            using (Host host = new Host())
            {
                Assert.False(host.Coordinator.WorkingDataAvailable);
                host.Run(host.Coordinator.StartSingleTracing);
                Assert.True(host.Coordinator.WorkingDataAvailable);
                var track = host.Editor.WorkingTrack;
                Assert.Equal(5, track.Value.Length);
                Assert.Equal(31, track.Value[0].Length);
                Assert.Empty(host.Messages);
            }
        }
    }
}
