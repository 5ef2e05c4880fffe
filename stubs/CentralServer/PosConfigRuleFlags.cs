// Stand-in for the central server client library's PosConfigRuleFlags: what a POS text rule does with a matching line (flags).
using System;

namespace CentralServer
{
    [Flags]
    public enum PosConfigRuleFlags
    {
        None = 0,
        RegExp = 0x1,
        IgnoreCase = 0x2,
        StartRecord = 0x4,
        EndRecord = 0x8,
        ExtractId = 0x10,
        Save = 0x20,
    }
}
