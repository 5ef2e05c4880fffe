/*
 * Kind of restore point selection, folder or file, defaulting to Unknown.
 */
using System.IO;


namespace Garvanex.Wizards.BackupRestore
{
    public enum RestorePointSelectionKind
    {
        Unknown,
        Folder,
        File
    }
}
