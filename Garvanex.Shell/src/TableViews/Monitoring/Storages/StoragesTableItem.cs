/*
 * Builds one storage row from a server storage, its server's status and the recording disk status.
 * Sizes arrive in megabytes and are stored in bytes, and a zero from the disk status means
 * unknown. The row status is worked out last: Unknown if either status is missing, Critical on a
 * nonzero disk error code, otherwise Success.
 */
using System;
using Garvanex.Infrastructure.Extensions;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Monitoring;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    public class StoragesTableItem:MonitoringTableItem
    {
        public long? FreeSpace { get; private set; }

        public long? TotalSpace { get; private set; }

        public float? FreeSpaceRatio { get; private set; }

        public int? ErrorCode { get; private set; }

        public string Path { get; private set; }

        public int ServerId { get; private set; }

        public DateTime? StatusTime { get; private set; }

        public string Title { get; private set; }


        public StoragesTableItem(ServerStorage storage, ServerStatus serverStatus, RecordingDiskStatus recordingDiskStatus)
            : base(storage, Globals.CurrentSession.GetIdTracker<ServerStorage>())
        {
            ImageType = ImageType.Disk;
            Title = CsObjectHelpers.GetDisplayTitle(storage);
            ServerId = serverStatus.Get(x => x.ResourceId, storage.ServerId);
            StatusTime = serverStatus.Get(x => x.StatusTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime());
            // With no disk status, the error, size, path and ratio fields are never assigned, so
            // they keep their defaults.
            if (recordingDiskStatus != null)
            {
                // An error code of zero means no error and is stored as null.
                ErrorCode = recordingDiskStatus.ErrorCode == 0 ? (int?)null : recordingDiskStatus.ErrorCode;
                // The 1024L literal makes the product a long, so 2 MB becomes 2 * 1024 * 1024 =
                // 2097152 bytes without int overflow.
                FreeSpace = recordingDiskStatus.FreeSpaceMB == 0 ? (long?)null : (recordingDiskStatus.FreeSpaceMB * 1024L * 1024);
                TotalSpace = recordingDiskStatus.TotalSpaceMB == 0 ? (long?)null : (recordingDiskStatus.TotalSpaceMB * 1024L * 1024);
                Path = recordingDiskStatus.Path;
                // The ratio exists only when both sizes are known; 512 MB free of 2048 MB total
                // gives 0.25.
                FreeSpaceRatio = FreeSpace == null || TotalSpace == null ? (float?)null : ((float)FreeSpace.Value / ((float)TotalSpace.Value));
            }
            // A missing server status also yields Unknown, even when disk data was filled in
            // above.
            if (serverStatus == null || recordingDiskStatus == null)
            {
                TableItemStatus = TableItemStatus.Unknown;
                return;
            }
            else if (recordingDiskStatus.ErrorCode != 0)
            {
                TableItemStatus = TableItemStatus.Critical;
                return;
            }
            TableItemStatus = TableItemStatus.Success;
        }
    }
}
