// Stand-in for the central server client library's Server: a server of the system (central, media,
// failover node ...) with its roles, failover and watchdog settings.
using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class Server : CsResource
    {
        public override ResourceType Type { get { return ResourceType.Server; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Server; } }

        public ServerRoles Roles { get; set; }

        /// <summary>Address the server is reached on (filled by AdminSession.GetServerWithConnection).</summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Host { get; set; }

        public Guid ServerGuid { get; set; }

        public string Key { get; set; }

        public ServerSyncMode SyncMode { get; set; }

        public int FailoverClusterId { get; set; }

        public int FailoverServerId { get; set; }

        public int FailoverTimeout { get; set; }

        public int FailoverSafeLoadTimeout { get; set; }

        public List<ServerStorage> Storages { get; set; } = new List<ServerStorage>();

        public bool IsFailoverNode()
        {
            return Roles.HasFlag(ServerRoles.FailoverNode) || FailoverClusterId != 0;
        }

        public bool IsWatchdogEnabled { get; set; }
        public bool IsWatchdogPeriodicRestartEnabled { get; set; }
        public bool IsWatchdogPoolNonpagedMemoryThresholdEnabled { get; set; }
        public bool IsWatchdogProcessPrivateBytesRatioThresholdEnabled { get; set; }
        public bool IsWatchdogProcessVirtualMemoryThresholdEnabled { get; set; }
        public bool IsWatchdogTimeIntervalEnabled { get; set; }
        public bool IsWatchdogUsedCommitedBytesRatioThresholdEnabled { get; set; }
        public double WatchdogPeriodicRestartPeriod { get; set; }
        public int WatchdogGraceInterval { get; set; }
        public double WatchdogMaintenanceRestartFromTime { get; set; }
        public double WatchdogMaintenanceRestartToTime { get; set; }
        public double WatchdogPoolNonpagedMBytesThreshold { get; set; }
        public double WatchdogProcessPrivateBytesRatioThreshold { get; set; }
        public double WatchdogProcessVirtualMBytesThreshold { get; set; }
        public int WatchdogRebootFailureCount { get; set; }
        public int WatchdogRebootInterval { get; set; }
        public double WatchdogUsedCommitedBytesRatioThreshold { get; set; }
    }
}
