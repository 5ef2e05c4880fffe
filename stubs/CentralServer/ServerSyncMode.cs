// Stand-in for the central server client library's ServerSyncMode: how a server copies configuration.
namespace CentralServer
{
    public enum ServerSyncMode
    {
        Full = 0,
        Selective = 1,
    }
}
