// Stands in for the central server client library's licensed feature flags (CentralServer.LicenseFeatures).
using System;

namespace CentralServer
{
    [Flags]
    public enum LicenseFeatures
    {
        None = 0,
        ActiveDirectory = 1 << 0,
        Failover = 1 << 1,
        Maps = 1 << 2,
        Ldap = 1 << 3,
        ExternalServices = 1 << 4,
        VisualLogicGroups = 1 << 5,
        EventNotificationRules = 1 << 6,
        ServerReplication = 1 << 7,
        Vca = 1 << 8
    }
}
