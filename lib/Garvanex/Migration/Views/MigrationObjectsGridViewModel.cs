using System.ComponentModel;
using Garvanex.Views.Grids;

namespace Garvanex.Migration.Views
{
    /// <summary>The rows of the import preview.</summary>
    public class MigrationObjectsGridViewModel : GridViewModel<MigrationObjectGridItem>
    {
        public MigrationObjectsGridViewModel(BindingList<MigrationObjectGridItem> items)
            : base(items)
        {
        }
    }
}
