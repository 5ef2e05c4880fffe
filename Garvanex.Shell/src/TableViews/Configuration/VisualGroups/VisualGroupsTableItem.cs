/*
 * Wraps a VisualGroup as a table row and adds nothing beyond the base resource row.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.VisualGroups
{
    using CS = global::CentralServer;

    //------------------------------------------------------------------------------
    public class VisualGroupsTableItem : ResourceTableItem
    {
        public VisualGroupsTableItem(CS.VisualGroup userGroup)
            : base(userGroup)
        {
        }
    }
}
