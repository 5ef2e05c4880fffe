/*
 * Defines a single-select grid selector for device models with three filterable columns. The first
 * is an unbound object column of width 16, followed by title and vendor columns of width 200 each,
 * both compared with the shared default string comparer. ModelSelectorView adds nothing to this
 * base.
 */
using System.Linq.Expressions;
using Garvanex.Controls.Grids.Heplers;
using DevExpress.XtraGrid.Columns;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.Data;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.Common
{
    public class ModelSelectorViewBase : GridSelectorViewBase<CentralServer.DeviceModel>
    {
        public ModelSelectorViewBase()
        {
	        GridViewBinder
				.AddColumn(c => c.NewColumn(GridColumnType.Filter, Resources.ModelSelectorViewBase_UnboundColumnType_Caption, 16, UnboundColumnType.Object))
				.AddColumn(c => c.NewColumn<CentralServer.DeviceModel, string>(GridColumnType.Filter, Resources.ModelSelectorViewBase_TitleColumn_Caption, 200, x => x.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
				.AddColumn(c => c.NewColumn<CentralServer.DeviceModel, string>(GridColumnType.Filter, Resources.ModelSelectorViewBase_VendorColumn_Caption, 200, x => x.Vendor).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
					;

			// Single selection and capitalized captions are applied to the grid view after all
			// three columns have been added.
			_gridView.SingleSelect().CapitalizeColumnCaptions();
        }
    }
    public class ModelSelectorView : ModelSelectorViewBase
    {
    }
}
