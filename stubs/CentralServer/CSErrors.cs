// Stand-in for the central server client library's CSErrors: the success code of server calls.
namespace CentralServer
{
    public static class CSErrors
    {
        public const int Success = ServerErrors.Success;
    }
}
