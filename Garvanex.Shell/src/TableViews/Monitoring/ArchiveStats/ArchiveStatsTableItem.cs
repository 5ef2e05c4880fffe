/*
 * Builds one archive statistics grid row from an aggregated channel. Zero or missing values become
 * null, so they show as blank cells.
 */
using System;
using System.Collections.Generic;
using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ArchiveStatsTableItem : TableItem
    {
        public readonly IList<CentralServer.ArchiveStatistic.Server> SourceData;

        public ArchiveStatsTableItem(AggregatedChannelData channel, IList<CentralServer.ArchiveStatistic.Server> sourceData)
        {
            SourceData = sourceData;
            ImageType = ImageType.VideoChannel;
            Guid = channel.Guid;
            // Times are converted from server time to UI time here, so Duration and DataSizePerDay
            // are computed from the converted values.
            BeginTime = channel.BeginTime.FromServerToUiTime();
            EndTime = channel.EndTime.FromServerToUiTime();

            // Duration is set only when both ends are known.
            if (BeginTime.HasValue)
            {
                if (EndTime.HasValue)
                {
                    Duration = EndTime - BeginTime;
                }
            }

            // A zero-length span is treated as unknown. This also prevents a per-day rate from
            // being computed over zero time.
            if (Duration != null)
            {
                if (Duration.Equals(TimeSpan.Zero))
                {
                    Duration = null;
                }
            }

            // A sample count of zero shows as blank instead of 0.
            SampleCount = channel.SampleCount != 0 ? (int?)channel.SampleCount : null;
            // The size is scaled by 1024 and truncated to long. For example, 2.5 becomes 2560.
            DataSize = !channel.DataSize.Equals(0d) ? (long?)(channel.DataSize * 1024) : null;
            // A known channel is shown by its resource display name. Otherwise the stored title is
            // used.
            ChannelTitle = channel.Channel != null ? channel.Channel.Id.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : channel.Title;

            if (DataSize != null)
            {
                if (Duration != null)
                {
                    if (!Duration.Equals(TimeSpan.Zero))
                    {
                        // The size is divided by the duration in days. For example, 2560 over 12
                        // hours (0.5 days) gives 5120 per day.
                        DataSizePerDay = (long?)(DataSize / ((double)Duration.Value.Ticks / TimeSpan.TicksPerDay));
                    }
                }
            }
            TableItemStatus = TableItemStatus.None;
        }

        public TableItemStatus TableItemStatus { get; protected set; }
        public ImageType ImageType { get; private set; }
        public string Guid { get; private set; }

        /// <summary>
        /// Ordering is by ordinal Guid comparison.
        /// </summary>
        public override int CompareTo(object obj)
        {
            var item = obj as ArchiveStatsTableItem;
            if (null == item)
            {
                // Any object that is not an ArchiveStatsTableItem, including null, sorts after
                // this item.
                return -1;
            }
            return string.Compare(Guid, item.Guid, StringComparison.Ordinal);
        }

        public DateTime? BeginTime { get; private set; }
        public DateTime? EndTime { get; private set; }
        public TimeSpan? Duration { get; private set; }

        public int? SampleCount { get; private set; }
        public long? DataSize { get; private set; }
        public long? DataSizePerDay { get; private set; }

        public string ChannelTitle { get; private set; }
    }
}
