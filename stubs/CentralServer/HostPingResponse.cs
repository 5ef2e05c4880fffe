// Stand-in for the central server client library's HostPingResponse: the answer of a host ping: 0 and the round-trip time, or an error code.
namespace CentralServer
{
    public class HostPingResponse
    {
        public int ErrorCode { get; set; }

        public long TimeMs { get; set; }
    }
}
