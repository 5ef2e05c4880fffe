/*
 * Tracks which flow the backup-restore wizard is in; Unknown is the zero default.
 */
namespace Garvanex.Wizards.BackupRestore
{
    public enum FlowKind
    {
        Unknown,
        Backup,
        Restore,
        BackupFailed,
        RestoreFailed
    }
}
