// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the render modes a view port offers.
using System;

namespace Quanelin
{
    public class RenderModeInfoEventArgs : EventArgs
    {
    }
}
