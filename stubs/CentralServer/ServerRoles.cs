// Stand-in for the central server client library's ServerRoles: what a server does (flags).
using System;

namespace CentralServer
{
    [Flags]
    public enum ServerRoles
    {
        Central = 0x1,
        Client = 0x2,
        ESecureSender = 0x4,
        Failover = 0x8,
        FailoverNode = 0x10,
        GlobalConfiguration = 0x20,
        Investigation = 0x40,
        Local = 0x80,
        MainServer = 0x100,
        Management = 0x200,
        ManagementServer = 0x400,
        MediaServer = 0x800,
        Mirror = 0x1000,
        MirroringServer = 0x2000,
        RedundantArchive = 0x4000,
        Secondary = 0x8000,
        Site = 0x10000,
        Superserver = 0x20000,
        VideoArchive = 0x40000,
        VideoPlayer = 0x80000,
        DataManager = 0x100000,
        Processor = 0x200000,
    }
}
