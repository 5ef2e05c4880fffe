// Stands in for the central server client library's server roles (CentralServer.ServerRoles).
using System;

namespace CentralServer
{
    [Flags]
    public enum ServerRoles
    {
        Local = 0,
        Central = 1,
        ManagementServer = 2,
        MediaServer = 4,
        Failover = 8
    }
}
