/*
 * Wraps either a Layout or a LayoutGroup as a grid row by passing it straight to the
 * ResourceTableItem base constructor; the class adds no members of its own.
 */
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Shell.Views.TableViews.Configuration.Layouts
{
    public class LayoutsTableItem : ResourceTableItem
    {
        public LayoutsTableItem(Layout layout)
            : base(layout)
        {
        }

        public LayoutsTableItem(LayoutGroup layoutGroup)
            : base(layoutGroup)
        {
        }
    }
}
