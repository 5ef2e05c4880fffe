// Stand-in for the central server client library's INetworkServerSearchHandler: receives the servers a
// network server search finds.
namespace CentralServer
{
    public interface INetworkServerSearchHandler
    {
        void OnServerSearchProgress(FoundNetworkServer server);
    }
}
