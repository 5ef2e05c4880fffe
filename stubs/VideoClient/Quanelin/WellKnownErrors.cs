// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the result codes its calls return.
namespace Quanelin
{
    public static class WellKnownErrors
    {
        public const int Success = 0;
    }
}
