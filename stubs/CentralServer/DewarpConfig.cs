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
}
