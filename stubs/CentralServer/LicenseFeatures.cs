// Stand-in for the central server client library's LicenseFeatures: the paid features a licence grants (flags).
using System;

namespace CentralServer
{
    [Flags]
    public enum LicenseFeatures
    {
        None = 0,
        ActiveDirectory = 0x1,
        EventNotificationRules = 0x2,
        ExternalServices = 0x4,
        Failover = 0x8,
        Ldap = 0x10,
        Maps = 0x20,
        ServerReplication = 0x40,
        Vca = 0x80,
        VisualLogicGroups = 0x100,
    }
}
