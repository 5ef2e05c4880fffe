// Stand-in for the central server client library's FailoverServerStatus: the failover state of a server.
namespace CentralServer
{
    public enum FailoverServerStatus
    {
        Unknown = 0,
        Active = 1,
        Passive = 2,
        AssumedActive = 3,
    }
}
