// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the codec of a played picture.
namespace Quanelin
{
    public enum ImageCodec
    {
        Unknown
    }
}
