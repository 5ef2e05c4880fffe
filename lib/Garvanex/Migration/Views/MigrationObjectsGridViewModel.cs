/*
 * Holds the import list's rows for the grid by passing their binding list to the base.
 */
using System.ComponentModel;
using Garvanex.Views.Grids;

namespace Garvanex.Migration.Views
{
    public class MigrationObjectsGridViewModel : GridViewModel<MigrationObjectGridItem>
    {
        public MigrationObjectsGridViewModel(BindingList<MigrationObjectGridItem> items)
            : base(items)
        {
        }
    }
}
