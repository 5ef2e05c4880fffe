// Stand-in for the central server client library's ServerStatus: the live state of one server (connection, configuration and synchronization results, failover, channels, disks, performance).
using System.Collections.Generic;

namespace CentralServer
{
    public class ServerStatus
    {
        public int ResourceId { get; set; }

        public double StatusTime { get; set; }

        public int ConnectionResult { get; set; }

        public string ConnectionResultText { get; set; }

        public int ConfigurationUpdateResult { get; set; }

        public string ConfigurationUpdateResultText { get; set; }

        public int SynchronizationResult { get; set; }

        public string SynchronizationResultText { get; set; }

        public int DatabaseVersion { get; set; }

        public System.Version ProductVersion { get; set; }

        public FailoverServerStatus FailoverStatus { get; set; }

        public int FailoverServerId { get; set; }

        public int FailoverClusterId { get; set; }

        public PerformanceServerStatus PerformanceStatus { get; set; }

        public List<ChannelStatus> ChannelStatuses { get; set; } = new List<ChannelStatus>();

        public List<DeviceStatus> DeviceStatuses { get; set; } = new List<DeviceStatus>();

        public List<RecordingDiskStatus> RecordingDiskStatuses { get; set; } = new List<RecordingDiskStatus>();
    }
}
