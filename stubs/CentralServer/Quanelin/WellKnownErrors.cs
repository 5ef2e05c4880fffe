// Stand-in for the client library's Quanelin.WellKnownErrors: result codes of client calls.
namespace Quanelin
{
    public static class WellKnownErrors
    {
        public const int Success = 0;
    }
}
