// Stand-in for the central server client library's SendEventToClientFlags: how a client shows an event sent to it (flags).
using System;

namespace CentralServer
{
    [Flags]
    public enum SendEventToClientFlags
    {
        None = 0,
        AlertPane = 0x1,
        MessageBox = 0x2,
        NotificationPane = 0x4,
        PlayAudio = 0x8,
    }
}
