// Stand-in for the central server client library's DataSourceTypes: how a data source (POS/text feed) is received.
namespace CentralServer
{
    public enum DataSourceTypes
    {
        Undefined = 0,
        None = 1,
        ComPort = 2,
        TCP = 3,
        UDP = 4,
        Comport = ComPort,
        Tcp = TCP,
        Udp = UDP,
    }
}
