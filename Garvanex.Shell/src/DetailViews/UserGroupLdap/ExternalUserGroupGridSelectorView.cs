/*
 * Grid selector dialog that lists ExternalUserGroup items by Title in a 200-wide column. The base
 * class supplies binding, command handling and restoring the selection.
 */
using CentralServer;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    public class ExternalUserGroupGridSelectorView : GridSelectorViewBase<ExternalUserGroup>
    {
        public ExternalUserGroupGridSelectorView()
        {
            GridViewBinder.AddColumn(c => c.NewColumn<ExternalUserGroup, string>(GridColumnType.Default, "Title", 200, z => z.Title));
            _gridView.SingleSelect();
        }
    }
}
