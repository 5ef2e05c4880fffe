// Stand-in for the central server client library's BackupFileGroup: the data groups a backup file holds (flags).
using System;

namespace CentralServer
{
    [Flags]
    public enum BackupFileGroup
    {
        None = 0,
        Configuration = 0x1,
        Events = 0x2,
        Audit = 0x4,
        Audits = Audit,
        All = Configuration | Events | Audit,
    }
}
