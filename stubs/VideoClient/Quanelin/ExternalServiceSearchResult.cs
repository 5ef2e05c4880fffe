// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the answer of an external service search.
namespace Quanelin
{
    public class ExternalServiceSearchResult
    {
    }
}
