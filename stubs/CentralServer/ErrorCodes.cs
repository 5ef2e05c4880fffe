// Stand-in for the central server client library's ErrorCodes: the "no error" result of updates.
namespace CentralServer
{
    public static class ErrorCodes
    {
        public const int NoError = ServerErrors.Success;
    }
}
