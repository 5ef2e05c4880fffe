/*
 * Grid view model for the restore point rows, built on a caller's binding list.
 */
using System.ComponentModel;
using Garvanex.Views.Grids;

namespace Garvanex.Wizards.BackupRestore
{
    public class RestorePointsViewModel : GridViewModel<RestorePointGridItem>
    {
        public RestorePointsViewModel(BindingList<RestorePointGridItem> items)
            : base(items)
        {
        }
    }
}
