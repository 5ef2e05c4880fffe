// Stand-in for the central server client library's PosOverlayConfig: where and how a channel overlays POS text.
using System.Drawing;

namespace CentralServer
{
    public class PosOverlayConfig
    {
        public System.Windows.Rect Rect { get; set; }

        public int LineCount { get; set; }

        public int LineTimeout { get; set; }
    }
}
