// Stand-in for the central server client library's RecordingModeFlags: when a stream is recorded (flags).
using System;

namespace CentralServer
{
    [Flags]
    public enum RecordingModeFlags
    {
        Disabled = 0,
        Continuous = 0x1,
        Alert = 0x2,
    }
}
