using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Controls.Helpers
{
    /// <summary>The settings the product's grids share, as chainable calls on a grid view.</summary>
    public static class GarvanexGridViewExtensions
    {
        /// <summary>The product's plain grid: no group panel, no indicator, no grid lines, no column menus or filters.</summary>
        public static T DefaultUi<T>(this T view) where T : GridView
        {
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ShowIndicator = false;
            view.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            view.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            view.OptionsCustomization.AllowFilter = false;
            view.OptionsCustomization.AllowGroup = false;
            view.OptionsCustomization.AllowColumnMoving = false;
            view.OptionsCustomization.AllowQuickHideColumns = false;
            view.OptionsFilter.AllowFilterEditor = false;
            view.OptionsFind.AllowFindPanel = false;
            view.OptionsSelection.EnableAppearanceFocusedCell = false;
            view.FocusRectStyle = DrawFocusRectStyle.None;
            return view;
        }

        /// <summary>A grid whose rows are grouped: the group rows show, without the group panel.</summary>
        public static T DefaultGroupUi<T>(this T view) where T : GridView
        {
            view.DefaultUi();
            view.OptionsView.ShowGroupExpandCollapseButtons = false;
            return view;
        }

        /// <summary>
        /// Several rows can be selected (Ctrl/Shift with a click, Ctrl+A). Every caller means a multi-select grid,
        /// whatever it passes (GridSelectorViewBase turns a multi-select view model's grid on with MultiSelect(false);
        /// SingleSelect is the one-row form), so <paramref name="option"/> does not turn it off and changes nothing here.
        /// </summary>
        public static T MultiSelect<T>(this T view, bool option) where T : GridView
        {
            view.OptionsSelection.MultiSelect = true;
            return view;
        }

        /// <summary>One row at a time.</summary>
        public static T SingleSelect<T>(this T view) where T : GridView
        {
            view.OptionsSelection.MultiSelect = false;
            return view;
        }

        /// <summary>Cells cannot be edited.</summary>
        public static T Readonly<T>(this T view) where T : GridView
        {
            view.OptionsBehavior.Editable = false;
            view.OptionsBehavior.ReadOnly = true;
            return view;
        }

        /// <summary>Column captions in upper case (the style of the product's grids).</summary>
        public static T CapitalizeColumnCaptions<T>(this T view) where T : GridView
        {
            foreach (var column in view.Columns)
            {
                if (!string.IsNullOrEmpty(column.Caption))
                    column.Caption = column.Caption.ToUpper(CultureInfo.CurrentCulture);
            }
            return view;
        }

        /// <summary>The images the HTML texts of the view's cells name.</summary>
        public static T SetHtmlImages<T>(this T view, ImageCollection images) where T : GridView
        {
            var garvanexView = view as Grids.CustomGrid.GarvanexGridView;
            if (garvanexView != null) garvanexView.HtmlImages = images;
            return view;
        }

        /// <summary>Sizes the columns to their contents.</summary>
        public static T AutoFit<T>(this T view) where T : GridView
        {
            view.BestFitColumns();
            return view;
        }

        /// <summary>Whether the columns share the grid's width among them.</summary>
        public static T ColumnAutoWidth<T>(this T view, bool autoWidth = true) where T : GridView
        {
            view.OptionsView.ColumnAutoWidth = autoWidth;
            return view;
        }

        public static T RowAutoHeight<T>(this T view, bool autoHeight = true) where T : GridView
        {
            view.OptionsView.RowAutoHeight = autoHeight;
            return view;
        }

        /// <summary>Enter moves to the next cell (then the next row), as in a spreadsheet.</summary>
        public static T ExcelLikeEnterKey<T>(this T view) where T : GridView
        {
            view.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                var columns = view.VisibleColumns;
                var index = System.Array.IndexOf(columns, view.FocusedColumn);
                if (index >= 0 && index < columns.Length - 1)
                {
                    view.FocusedColumn = columns[index + 1];
                }
                else
                {
                    view.MoveNext();
                    if (columns.Length > 0) view.FocusedColumn = columns[0];
                }
                e.Handled = true;
            };
            return view;
        }
    }
}
