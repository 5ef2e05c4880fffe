using System;
using System.Drawing;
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

        protected virtual void OnRowDoubleClicked()
        {
            var handler = RowDoubleClicked;
            if (handler == null) return;
            var handle = FocusedRowHandle;
            var item = IsDataRow(handle) ? GetRow(handle) : null;
            handler(this, new RowDoubleClickedEventArgs(handle, item));
        }
    }
}
