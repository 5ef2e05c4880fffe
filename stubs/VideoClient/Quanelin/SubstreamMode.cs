// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// which stream of a channel is shown.
namespace Quanelin
{
    public enum SubstreamMode
    {
        None,
        Low,
        High
    }
}
