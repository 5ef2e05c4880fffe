using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Grids.Heplers;

namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>
    /// The product's grid view: a grid view that reports double-clicks on rows (RowDoubleClicked, with the row's item),
    /// highlights the row under the mouse (IsHotTrackEnabled, HotTrackBackColor) and keeps a smallest row height.
    /// </summary>
    public class GarvanexGridView : GridView
    {
        public GarvanexGridView()
        {
            HotTrackBackColor = Color.Empty;
            DoubleClick += (s, e) => OnRowDoubleClicked();
        }

        public GarvanexGridView(GridControl gridControl) : this()
        {
            GridControl = gridControl;
        }

        public event EventHandler<RowDoubleClickedEventArgs> RowDoubleClicked;

        /// <summary>Raised after the rows were grouped (or sorted) anew.</summary>
        public event EventHandler EndGrouping;

        /// <summary>The images HTML cell texts name (set by SetHtmlImages).</summary>
        public ImageCollection HtmlImages { get; set; }

        /// <summary>Whether clicking a group row selects the group even when none of its rows is selected.</summary>
        public bool AllowGroupSelectionWhenNoChildrenSelected { get; set; }

        /// <summary>Whether a click on a group row selects all the rows of the group.</summary>
        public bool IsAllGroupSelectedOnGroupClick { get; set; }

        public Color HotTrackBackColor { get; set; }

        public bool IsHotTrackEnabled { get; set; }

        public bool IsGroupHotTrackEnabled { get; set; }

        /// <summary>The smallest height a row may take (0: no limit besides RowHeight).</summary>
        public int MinRowHeight { get; set; }

        /// <summary>
        /// When set, the selection always is the focused row alone: moving the focus selects the
        /// new row and nothing else.
        /// </summary>
        public bool IsSelectionRestrictedToFocused
        {
            get { return _isSelectionRestrictedToFocused; }
            set
            {
                if (_isSelectionRestrictedToFocused == value) return;
                _isSelectionRestrictedToFocused = value;
                if (value) FocusedRowChanged += RestrictSelectionToFocused;
                else FocusedRowChanged -= RestrictSelectionToFocused;
            }
        }

        private bool _isSelectionRestrictedToFocused;

        private void RestrictSelectionToFocused(object sender, FocusedRowChangedEventArgs e)
        {
            ClearSelection();
            if (FocusedRowHandle >= 0) SelectRow(FocusedRowHandle);
        }

        /// <summary>Moves the focus to the first row whose item reports a validation error.</summary>
        public bool FocusOnFirstError()
        {
            for (var index = 0; index < RowCount; index++)
            {
                var handle = GetVisibleRowHandle(index);
                var item = GetRow(handle) as System.ComponentModel.IDataErrorInfo;
                if (item != null && !string.IsNullOrEmpty(item.Error))
                {
                    FocusedRowHandle = handle;
                    return true;
                }
            }
            return false;
        }

        /// <summary>Moves the focus to the first row whose item reports an error of at least the given kind (IDXDataErrorInfo).</summary>
        public bool FocusOnFirstError(DevExpress.XtraEditors.DXErrorProvider.ErrorType errorType)
        {
            for (var index = 0; index < RowCount; index++)
            {
                var handle = GetVisibleRowHandle(index);
                var item = GetRow(handle) as DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo;
                if (item == null)
                    continue;
                var info = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
                item.GetError(info);
                if (!string.IsNullOrEmpty(info.ErrorText) && info.ErrorType >= errorType)
                {
                    FocusedRowHandle = handle;
                    return true;
                }
            }
            return FocusOnFirstError();
        }

        /// <summary>Holds back row updates until the returned object is disposed (then the rows are built once).</summary>
        public IDisposable BegindDataUpdate()
        {
            BeginDataUpdate();
            return new DataUpdate(this);
        }

        /// <summary>Redraws one row from its item, keeping focus and selection.</summary>
        public void RefreshRowGently(int rowHandle)
        {
            if (IsValidRowHandle(rowHandle)) RefreshRow(rowHandle);
        }

        /// <summary>The handle of the row showing this item (GridControl.InvalidRowHandle if none does).</summary>
        public int FindRowHandle(object item)
        {
            return item == null ? GridControl.InvalidRowHandle : FindRow(item);
        }

        /// <summary>Writes the visible rows, as shown, to a CSV file (UTF-8, a header line of the column captions).</summary>
        public void ExportToCsv(string path)
        {
            var columns = VisibleColumns.Where(c => c.OptionsColumn.Printable != DefaultBoolean.False && c.OptionsColumn.ShowCaption
                                                    && !(c is GarvanexAutoFillGridColumn && ((GarvanexAutoFillGridColumn)c).IsAutoFill)).ToList();
            var separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            var text = new StringBuilder();
            text.AppendLine(string.Join(separator, columns.Select(c => Quote(c.GetCaption(), separator))));
            for (var index = 0; index < RowCount; index++)
            {
                var handle = GetVisibleRowHandle(index);
                if (!IsDataRow(handle)) continue;
                text.AppendLine(string.Join(separator, columns.Select(c => Quote(StripHtml(GetRowCellDisplayText(handle, c)), separator))));
            }
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(true));
        }

        protected override void OnColumnSortOrGroupChanged(GridColumn column)
        {
            base.OnColumnSortOrGroupChanged(column);
            var handler = EndGrouping;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private static string StripHtml(string text)
        {
            return string.IsNullOrEmpty(text) ? string.Empty : Regex.Replace(text, "<[^>]*>", string.Empty);
        }

        private static string Quote(string text, string separator)
        {
            text = text ?? string.Empty;
            if (text.Contains(separator) || text.Contains("\"") || text.Contains("\n") || text.Contains("\r"))
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            return text;
        }

        private sealed class DataUpdate : IDisposable
        {
            private GarvanexGridView _view;

            public DataUpdate(GarvanexGridView view)
            {
                _view = view;
            }

            public void Dispose()
            {
                if (_view == null) return;
                _view.EndDataUpdate();
                _view = null;
            }
        }

        protected virtual void OnRowDoubleClicked()
        {
            var handler = RowDoubleClicked;
            if (handler == null) return;
            // Raised for data rows only: a group row has no item (the rule configurator's handler reads the item's rule).
            var handle = FocusedRowHandle;
            if (!IsDataRow(handle)) return;
            handler(this, new RowDoubleClickedEventArgs(handle, GetRow(handle)));
        }
    }
}
