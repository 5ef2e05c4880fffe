/*
 * A mutable accumulator for one channel, keyed by Guid. ArchiveStatsTableItem reads it to build a
 * grid row.
 */
using System;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class AggregatedChannelData
    {
        public readonly string Guid;
        public readonly DeviceChannel Channel;
        public readonly string Title;

        public DateTime? BeginTime;
        public DateTime? EndTime;
        /// <summary>
        /// ArchiveStatsTableItem multiplies this by 1024 and treats zero as no data.
        /// </summary>
        public double DataSize;
        public int SampleCount;

        public AggregatedChannelData(string guid, DeviceChannel channel, string title)
        {
            Guid = guid;
            Channel = channel;
            Title = title;
        }
    }
}
