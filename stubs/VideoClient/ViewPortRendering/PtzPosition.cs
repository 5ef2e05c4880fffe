// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the digital zoom window of a view port.
namespace ViewPortRendering
{
    public struct PtzPosition
    {
    }
}
