/*
 * Lists the backup-and-restore wizard's screens, each linked to a view type by the View attribute.
 * Backup goes through options and progress to success or failure, and restore goes through points,
 * options and progress to success or failure.
 */
using Garvanex.Infrastructure.Bindings;
namespace Garvanex.Wizards.BackupRestore {
    public enum BackupRestoreStepKind {
        [View(typeof(BackupRestoreStartView))]
        Start,

        [View(typeof(BackupOptionsView))]
        BackupOptions,

        [View(typeof(BackupRestoreProgressView))]
        BackupProgress,

        [View(typeof(BackupCompletedView))]
        BackupSuccess,

        [View(typeof(BackupFailedView))]
        BackupFailed,

        [View(typeof(RestorePointSelectionView))]
        RestorePoints,

        [View(typeof(RestoreOptionsView))]
        RestoreOptions,

        /// <summary>
        /// Shares its progress view with BackupProgress.
        /// </summary>
        [View(typeof(BackupRestoreProgressView))]
        RestoreProgress,

        [View(typeof(RestoreCompletedView))]
        RestoreSuccess,

        [View(typeof(RestoreFailedView))]
        RestoreFailed,
    }
}
