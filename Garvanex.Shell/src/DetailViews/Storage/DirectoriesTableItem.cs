/*
 * Wraps a RecordingStorageDirectory as one table row that reads and writes most of its values
 * straight through to the wrapped object. Quota is exposed in two scales, and the password can be
 * written but never read back. Priority, free/total space and the new-row flag live on the row
 * only and are never copied into the directory.
 */
namespace Garvanex.Shell.Views.DetailViews.Storage
{
    using System;
    using CentralServer;
    using Garvanex.Infrastructure.Annotations;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Data;
    using Path = System.IO.Path;

    public class DirectoriesTableItem : PropertyChangedNotifier
    {
        public RecordingStorageDirectory Directory { get; private set; }

        public DirectoriesTableItem(RecordingStorageDirectory directory)
        {
            Directory = directory;
        }

        public bool IsVisible
        {
            get { return true; }
        }

        public string Path
        {
            get { return Directory.Path; }
            [UsedImplicitly]
            set { Directory.Path = value; }
        }

        public string Username
        {
            get { return Directory.UserName; }
            [UsedImplicitly]
            set { Directory.UserName = value; }
        }

        /// <summary>
        /// Multiplies the stored QuotaSpace by 1024 twice, e.g. 1536 gives 1610612736. The 1024L
        /// literal makes the product 64-bit, so large quotas do not overflow int.
        /// </summary>
        public long Quota
        {
            get { return Directory.QuotaSpace * 1024L * 1024; }
        }

        /// <summary>
        /// Divides QuotaSpace by 1024 and rounds to two decimals, so 1536 reads as 1.5. The setter
        /// reverses this and truncates through the int cast, so 1.0004 becomes 1024.4 and is stored
        /// as 1024.
        /// </summary>
        public double QuotaGB
        {
            get { return Math.Round((double)Directory.QuotaSpace / 1024, 2, MidpointRounding.AwayFromZero); }
            [UsedImplicitly]
            set { Directory.QuotaSpace = (int)(value * 1024); }
        }

        public int Priority { get; set; }

        /// <summary>
        /// The password can only be written. Reading it always yields null, so the stored value is
        /// never shown back.
        /// </summary>
        public string Password
        {
            get { return null; }
            [UsedImplicitly]
            set { Directory.Password = value; }
        }

        public long? FreeSpace { get; set; }

        public long? TotalSpace { get; set; }

        public bool IsNew { get; set; }

        /// <summary>
        /// Paths starting with a backslash or a forward slash count as network paths, e.g.
        /// "\\host\share" or "/mnt/x".
        /// </summary>
        public bool IsNetwork
        {
            get { return Path.StartsWith(@"\") || Path.StartsWith("/"); }
        }

        public int ServerStorageId
        {
            get { return Directory.StorageId; }
            set { Directory.StorageId = value; }
        }

        public ImageType ServerStorageImageType
        {
            // A negative storage id, as used for new rows, yields the default image type instead
            // of the recording-storage image.
            get { return ServerStorageId >= 0 ? ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.RecordingStorage).ImageType : default(ImageType); }
        }
    }
}
