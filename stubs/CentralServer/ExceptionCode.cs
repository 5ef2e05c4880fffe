// Stand-in for the central server client library's ExceptionCode: the success code (S_OK) of calls.
namespace CentralServer
{
    public static class ExceptionCode
    {
        public const int SCSuccess = ServerErrors.Success;
    }
}
