using Garvanex.Shell.Helpers.Rendering;
using Quanelin;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>The live-preview path the channel dialogs take when no video engine is installed.</summary>
    public class VideoTests
    {
        [Fact]
        public void NoRendererAndTheVideoSourceReportsTheRefusedConnection()
        {
            Assert.False(VideoHostManager.CheckVideoRendererCreation());
            using (var source = new VideoSource())
            {
                Assert.Equal(Domain.VideoEngineNotAvailable, source.Connect("localhost", "admin", "admin", 11, SubstreamMode.None));
                Assert.Null(source.Channel);
            }
        }
    }
}
