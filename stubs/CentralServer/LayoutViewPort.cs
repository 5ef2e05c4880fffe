// Stand-in for the central server client library's LayoutViewPort: one view port of a layout template (relative rectangle).
using System.Drawing;

namespace CentralServer
{
    public class LayoutViewPort
    {
        public System.Windows.Rect Rect { get; set; }
    }
}
