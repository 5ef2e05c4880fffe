/*
 * Builds one grid row for a single archive stream from its server, storage and stream data,
 * converting times from server to UI time and deriving the duration and a per-day data size.
 * Non-positive counts and sizes stay null, and the derived values are left null when their inputs
 * are missing.
 */
using System;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;
using CentralServer;
using CentralServer.ArchiveStatistic;
using Server = CentralServer.ArchiveStatistic.Server;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ArchiveStatsEntryGridItem : ValidatableGridItem
    {
        public ImageType ImageType { get; private set; }
        public int ServerId { get; private set; }
        public DateTime? StatusTime { get; private set; }
        public string StoragePath { get; private set; }
        public int StorageErrorCode { get; private set; }
        public DateTime? BeginTime { get; private set; }
        public DateTime? EndTime { get; private set; }
        public TimeSpan? Duration { get; private set; }
        public int? SampleCount { get; private set; }
        public long? DataSize { get; private set; }
        public long? DataSizePerDay { get; private set; }
        public RecordingStreamTypes RecordingStreamType { get; private set; }
        

        public ArchiveStatsEntryGridItem(Server server, Storage storage, Channel channel, Stream stream)
            : base(null)
        {
            ImageType = ImageType.ESqStream;
            ServerId = server.Id;
            StatusTime = server.UpdateTime.FromServerToUiTime();
            StoragePath = storage.Path;
            StorageErrorCode = storage.ErrorCode;
            BeginTime = stream.BeginTime.DoubleToDate().FromServerToUiTime();
            EndTime = stream.EndTime.DoubleToDate().FromServerToUiTime();
            // A zero or negative sample count is left null.
            if(stream.SampleCount > 0)
                SampleCount = stream.SampleCount;
            // The size is multiplied by 1024 and truncated to long, so 2.5 becomes 2560.
            if(stream.DataSize > 0)
                DataSize = (long)(stream.DataSize * 1024);
            // Duration is set only when both converted times are present.
            if(BeginTime != null && EndTime != null)
               Duration = EndTime - BeginTime;
            // A zero duration becomes null, which also leaves DataSizePerDay null and avoids
            // dividing by zero.
            if (Duration != null && Duration.Equals(TimeSpan.Zero))
                Duration = null;
            // Size is divided by the duration in days, so 2560 over 12 hours (0.5 day) gives 5120.
            if (DataSize != null && Duration != null && !Duration.Equals(TimeSpan.Zero))
                DataSizePerDay = (long) (DataSize/((double) Duration.Value.Ticks/TimeSpan.TicksPerDay));
            // Unlike the other fields, the stream type is copied directly with no null or range
            // handling.
            RecordingStreamType = stream.Type;
        }
    }
}
