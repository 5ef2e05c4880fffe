// Stand-in for the central server client library's RequestResult: the "no error" result of requests.
namespace CentralServer
{
    public static class RequestResult
    {
        public const int NoError = ServerErrors.Success;
    }
}
