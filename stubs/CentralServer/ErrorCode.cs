// Stand-in for the central server client library's ErrorCode: the success code of updates.
namespace CentralServer
{
    public static class ErrorCode
    {
        public const int Success = ServerErrors.Success;
    }
}
