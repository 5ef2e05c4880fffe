// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the view ports of a window, by number.
using System.Collections.Generic;

namespace VideoClient
{
    public class ViewPorts : Dictionary<int, ViewPort>
    {
    }
}
