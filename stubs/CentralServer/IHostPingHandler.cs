// Stand-in for the central server client library's IHostPingHandler: receives the answer of a HostPing.
namespace CentralServer
{
    public interface IHostPingHandler
    {
        void OnHostPingComplete(HostPingResponse response);
    }
}
