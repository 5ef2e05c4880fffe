// Stand-in for the central server client library's DewarpConfig: the fisheye dewarping settings of a channel.
namespace CentralServer
{
    public class DewarpConfig
    {
        public DewarpTypes Type { get; set; }

        public int LensType { get; set; }

        public MountTypes MountType { get; set; }

        public System.Windows.Rect Position { get; set; }
    }

    /// <summary>A lens profile the server offers for dewarping: its number (DewarpConfig.LensType) and title.</summary>
    public class LensProfile
    {
        public int Id { get; set; }

        public string Title { get; set; }
    }
}
