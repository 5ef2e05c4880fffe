// Stand-in for the central server client library's VideoWallCommand: a command for a video wall client.
namespace Quanelin.DomainResources
{
    public class VideoWallCommand
    {
        public int VideoWallId { get; set; }

        public int ScreenId { get; set; }

        public int ResourceId { get; set; }
    }
}
