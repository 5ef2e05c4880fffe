// Stand-in for the central server client library's FoundNetworkServer: a media server found by a network search.
namespace CentralServer
{
    public class FoundNetworkServer
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public string ServerId { get; set; }
    }
}
