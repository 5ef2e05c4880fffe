// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// one stream a channel offers.
namespace Quanelin
{
    public class SubstreamInfo
    {
    }
}
