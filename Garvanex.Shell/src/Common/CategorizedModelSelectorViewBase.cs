/*
 * Grid selector for CategorizedDeviceModel rows. It shows an untitled narrow column, then vendor,
 * model title and category, and groups the rows by category. The constructor builds the columns
 * through a fluent binder chain and keeps the category column. That column is used twice: to set
 * grouping, and to recognise its group rows when they are drawn. The draw handler swaps the raw
 * enum value for a localized caption. On each focus change, rows are refreshed so that they are
 * redrawn.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Garvanex.Controls.Grids;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Shell.Views.Common
{
    public class CategorizedModelSelectorViewBase : GridSelectorViewBase<CategorizedDeviceModel>
    {
        /// <summary>
        /// Assigned inside the AddColumn lambda. It is read later for GroupIndex and to match group
        /// rows in View_CustomDrawGroupRow.
        /// </summary>
        private GridColumnBinder _categoryColumn;

        public CategorizedModelSelectorViewBase()
        {
            Garvanex.Controls.Helpers.GarvanexGridViewExtensions.DefaultGroupUi(_gridView);

            // The first column has an empty caption, a width of 16 and an Object unbound type.
            // Vendor and model compare with the shared default string comparer.
            GridViewBinder.AddColumn(c => c.NewColumn(GridColumnType.ReadOnly,
                Resources.GridColumn_Caption_Empty, 16, UnboundColumnType.Object))
                .AddColumn(c => c.NewColumn<CategorizedDeviceModel, string>(GridColumnType.ReadOnly,
                Resources.CategorizedModelSelectorViewBase_GridColumn_Vendor, 200, UnboundColumnType.String,
                x => x.DeviceModel.Vendor).CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<CategorizedDeviceModel, string>(GridColumnType.ReadOnly,
                Resources.CategorizedModelSelectorViewBase_GridColumn_Model, 200, UnboundColumnType.String,
                x => x.DeviceModel.Title).CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => _categoryColumn = c.NewColumn<CategorizedDeviceModel, CategorizedDeviceModel.Categories>(GridColumnType.ReadOnly,
                Resources.CategorizedModelSelectorViewBase_GridColumn_Category, 200, UnboundColumnType.String,
                x => x.Category));


            // Runs after the chain, so the columns added above exist when it is called.
            Garvanex.Controls.Helpers.GarvanexGridViewExtensions.CapitalizeColumnCaptions(_gridView);

            // Group index 0 makes category the outermost grouping, so every row sits under a
            // category header.
            _categoryColumn.GridColumn.GroupIndex = 0;

            _gridView.CustomDrawGroupRow += View_CustomDrawGroupRow;
            _gridView.FocusedRowChanged += _gridView_FocusedRowChanged;
        }

        private void _gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Refreshes as many rows as RowsInfo currently holds, addressing them by visible index
            // from 0 upward.
            var visibleRowsCount = _gridView.GridViewInfo.RowsInfo.Count;
            for (int i = 0; i < visibleRowsCount; i++)
            {
                _gridView.RefreshRow(_gridView.GetVisibleRowHandle(i));
            }
        }

        private void View_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            var view = (GridView)sender;
            var groupRowInfo = (GridGroupRowInfo)e.Info;
            // Only category group rows get custom text; group rows of any other column keep the
            // grid's default text.
            if (groupRowInfo.Column == _categoryColumn.GridColumn)
            {
                // The group row value is the category shared by all rows in that group, cast back
                // to the enum.
                var virtualAddressType =
                    (CategorizedDeviceModel.Categories)
                        view.GetGroupRowValue(e.RowHandle, groupRowInfo.Column);
                switch (virtualAddressType)
                {
                    case CategorizedDeviceModel.Categories.Autodetected:
                        groupRowInfo.GroupText = Resources.CategorizedDeviceModel_Categories_Autodetected;
                        break;
                    case CategorizedDeviceModel.Categories.Vendors:
                        groupRowInfo.GroupText = Resources.CategorizedDeviceModel_Categories_Vendors;
                        break;
                    // Any category other than Autodetected or Vendors gets the Default caption.
                    default:
                        groupRowInfo.GroupText = Resources.CategorizedDeviceModel_Categories_Default;
                        break;
                }
            }
        }
    }
}
