// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the source drawn in each view port, by view port number.
using System.Collections.Generic;
using ViewPortRendering;

namespace VideoClient
{
    public class ViewPortSources : Dictionary<int, ViewPortSource>
    {
    }
}
