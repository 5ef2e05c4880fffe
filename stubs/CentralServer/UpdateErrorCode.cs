// Stand-in for the central server client library's UpdateErrorCode: the "no error" result of updates.
namespace CentralServer
{
    public static class UpdateErrorCode
    {
        public const int NoError = ServerErrors.Success;
    }
}
