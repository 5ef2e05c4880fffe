/*
 * Converts a server performance status into nullable properties with display units. Each value is
 * looked up by its performance item type and passed through a conversion. Percentages become
 * fractions, seconds become a TimeSpan, and memory and transfer figures are scaled from mebibytes
 * to bytes. A null status leaves every property null.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.TableViews.Monitoring
{
    public class PerformanceData
    {
        public PerformanceData(PerformanceServerStatus status)
        {
            if (null == status)
            {
                return;
            }

            // Load values are divided by 100. With a floating-point raw value of 75 the property
            // holds 0.75.
            CpuLoad = status.PerformanceValues.GetValueOrDefault(PerformanceItemTypes.CpuLoad, x => x / 100);
            // The uptime arrives in seconds, so a value of 90 gives 1 minute 30 seconds.
            ProcessUptime = status.PerformanceValues.GetValueOrDefault(PerformanceItemTypes.ProcessUptime, x => TimeSpan.FromSeconds(x));
            ProcessCpuLoad = status.PerformanceValues.GetValueOrDefault(PerformanceItemTypes.ProcessCpuLoad, x => x / 100);
            MemoryLoad = status.PerformanceValues.GetValueOrDefault(PerformanceItemTypes.MemoryLoad, x => x / 100);
            // Memory figures are scaled by 1024 twice, so 2 becomes 2,097,152 bytes. The cast to
            // long drops any fractional byte.
            MemoryPhysTotal = status.PerformanceValues.GetValueOrDefault(PerformanceItemTypes.MemoryPhysTotal, x => (long)(x * 1024 * 1024));
            MemoryPhysAvailable = status.PerformanceValues.GetValueOrDefault(PerformanceItemTypes.MemoryPhysAvailable, x => (long)(x * 1024 * 1024));
            ProcessMemoryPrivateWorkingSet = status.PerformanceValues.GetValueOrDefault(PerformanceItemTypes.ProcessMemoryPrivateWorkingSet, x => (long)(x*1024*1024));
            ProcessMemoryWorkingSet = status.PerformanceValues.GetValueOrDefault(PerformanceItemTypes.ProcessMemoryWorkingSet, x => (long)(x * 1024 * 1024));
            MaxNetworkLoad = status.PerformanceValues.GetValueOrDefault(PerformanceItemTypes.MaxNetworkLoad, x => x / 100);
            // The rate uses the same scaling as memory, so 1.5 becomes 1,572,864 bytes per second.
            NetworkTransferRate = status.PerformanceValues.GetValueOrDefault(PerformanceItemTypes.NetworkTransferRate, x => (long)(x * 1024 * 1024));
        }

        /// <summary>
        /// Fraction of total CPU in use, after division by 100.
        /// </summary>
        public double? CpuLoad { get; private set; }

        public TimeSpan? ProcessUptime { get; private set; }

        public double? ProcessCpuLoad { get; private set; }

        public double? MemoryLoad { get; private set; }

        /// <summary>
        /// Bytes
        /// </summary>
        public long? MemoryPhysTotal { get; private set; }
        
        /// <summary>
        /// Bytes
        /// </summary>
        public long? MemoryPhysAvailable { get; private set; }
        
        /// <summary>
        /// Bytes
        /// </summary>
        public long? ProcessMemoryPrivateWorkingSet { get; private set; }

        /// <summary>
        /// Bytes
        /// </summary>
        public long? ProcessMemoryWorkingSet { get; private set; }

        public double? MaxNetworkLoad { get; private set; }

        /// <summary>
        /// Bytes / sec
        /// </summary>
        public long? NetworkTransferRate { get; private set; }
    }
}
