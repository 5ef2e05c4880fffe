// Stand-in for the central server client library's VideoWallScreen: one screen of a video wall (relative rectangle).
using System.Drawing;

namespace CentralServer
{
    public class VideoWallScreen
    {
        public int Id { get; set; }

        public string Title { get; set; }

        public System.Windows.Rect Rect { get; set; }
    }
}
