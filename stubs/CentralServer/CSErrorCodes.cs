// Stand-in for the central server client library's CSErrorCodes: the success code of server calls.
namespace CentralServer
{
    public static class CSErrorCodes
    {
        public const int Success = ServerErrors.Success;
    }
}
