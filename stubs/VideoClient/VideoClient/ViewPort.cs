// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// a place in a window, in parts of its size, where a source is drawn.
using System.Windows;

namespace VideoClient
{
    public class ViewPort
    {
        public ViewPort(Rect rect)
        {
            Rect = rect;
        }

        public Rect Rect { get; private set; }
    }
}
