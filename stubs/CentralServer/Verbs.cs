// Stand-in for the central server client library's Verbs: the permissions a user or group can have on a resource (flags).
using System;

namespace CentralServer
{
    [Flags]
    public enum Verbs
    {
        None = 0,
        View = 0x1,
        Control = 0x2,
        Configure = 0x4,
        PlayArchive = 0x8,
        Export = 0x10,
        PtzControl = 0x20,
        Administer = 0x40,
    }
}
