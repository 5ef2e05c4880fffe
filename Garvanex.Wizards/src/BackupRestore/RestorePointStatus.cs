/*
 * Restore point states with Display labels; the first member, Unkonwn, is the zero default and is
 * labeled Unknown.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Wizards.BackupRestore
{
    public enum RestorePointStatus
    {
        [Display(Name = "Unknown")]
        Unkonwn,

        [Display(Name = "OK")]
        Ok,

        [Display(Name = "Incompatible")]
        Incompatible,

        [Display(Name = "Failed")]
        Failed
    }
}
