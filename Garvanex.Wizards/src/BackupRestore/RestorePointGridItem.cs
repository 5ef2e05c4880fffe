/*
 * Turns one backup result record into a grid row for restore point selection. The constructor
 * copies the record's fields, converts its timestamp to UI time, and derives whether the backup
 * holds configuration, audit and event files. It also decides whether the backup can be restored
 * and gives it a status. The rest of the wizard reads these values to fill the grid and the
 * restore options.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Views.Grids;

namespace Garvanex.Wizards.BackupRestore
{
    public class RestorePointGridItem : ValidatableGridItem
    {
        public string Name { get; private set; }
        public string Description { get; private set; }
        /// <summary>
        /// Settable, unlike most members, so ErrorCode and IsApplicable can be changed after
        /// construction.
        /// </summary>
        public int ErrorCode { get; set; }
        public DateTime Timestamp { get; private set; }
        public Version Version { get; private set; }
        public bool IsApplicable { get; set; }
        public bool IsCompatible { get; private set; }
        public bool IsSucceeded { get; private set; }
        public string Path { get; private set; }
        public bool HasConfiguration { get; private set; }
        public bool HasAudit { get; private set; }
        public bool HasEvents { get; private set; }
        public CentralServer.BackupResultData BackupResultData { get; private set; }

        public RestorePointStatus Status { get; private set; }

        /// <summary>
        /// The source record is kept whole in BackupResultData next to the values taken from it.
        /// </summary>
        public RestorePointGridItem(CentralServer.BackupResultData backupResultData)
            : base(null)
        {
            BackupResultData = backupResultData;
            // Name is only the file name part of the path; the full path stays in Path.
            Name = System.IO.Path.GetFileName(backupResultData.Path);
            Path = backupResultData.Path;
            Timestamp = ConversionHelpers.FromServerToUiTime(backupResultData.Timestamp);
            Description = backupResultData.Description;
            ErrorCode = backupResultData.Error;
            IsSucceeded = backupResultData.Succeeded;

            Version version;
            // If the version string does not parse, Version stays null rather than throwing.
            if (Version.TryParse(backupResultData.Version, out version))
            {
                Version = version;
            }

            // Each Has flag is false when the record has no file list, and true once any file
            // belongs to that group.
            HasConfiguration = backupResultData.Files != null && backupResultData.Files.Any(x => x.Group == CentralServer.BackupFileGroup.Configuration);
            HasAudit = backupResultData.Files != null && backupResultData.Files.Any(x => x.Group == CentralServer.BackupFileGroup.Audit);
            HasEvents = backupResultData.Files != null && backupResultData.Files.Any(x => x.Group == CentralServer.BackupFileGroup.Events);

            // Compatibility is checked against all groups, not only the ones the user later
            // chooses to restore.
            IsCompatible = CentralServer.InformationHelper.IsBackupCompatible(CentralServer.BackupFileGroup.All, backupResultData);
            IsApplicable = IsSucceeded && IsCompatible;
            // A succeeded and compatible backup gets 1, a succeeded but incompatible one gets 2,
            // and a failed one gets 3, whatever its compatibility.
            Status = (RestorePointStatus)(IsSucceeded && IsCompatible ? 1 : IsSucceeded ? 2 : 3);
        }
    }
}
