// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the engine's result codes.
namespace Quanelin
{
    public static class WellKnownErrors
    {
        public const int Success = 0;

        /// <summary>No video engine is installed on this machine.</summary>
        public const int VideoEngineNotAvailable = unchecked((int)0x80F20001);
    }
}
