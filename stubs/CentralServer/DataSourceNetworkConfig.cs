// Stand-in for the central server client library's DataSourceNetworkConfig: the network settings of a TCP/UDP data source.
namespace CentralServer
{
    public class DataSourceNetworkConfig
    {
        public string Address { get; set; }

        public int Port { get; set; }

        public bool ListenMode { get; set; }
    }
}
