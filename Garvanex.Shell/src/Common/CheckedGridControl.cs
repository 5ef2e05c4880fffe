/*
 * Shows a grid of lookup entries with a checkbox column and lets the user tick rows by clicking,
 * pressing space or editing the checkbox. No row object carries its own ticked flag. The checkbox
 * column is unbound, and its value is worked out from whether the row is in the SelectedObjects
 * list. Every toggle goes through ClickItem, which adds the row to that list or removes it, then
 * redraws the row. Replacing SelectedObjects moves the ListChanged subscription to the new list,
 * so the virtual hook follows the list currently in use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Shell.Views.Common
{
    public class CheckedGridControl : XtraUserControl
    {
        private readonly GridViewBinder _gridViewBinder;
        private readonly GridColumn _selectionColumn;
        private readonly GridColumn _textColumn;
        private System.ComponentModel.IContainer components;
        protected GarvanexGridControl _grid;
        private GarvanexGridView _gridView;
        private BindingList<ILookupEntry> _selectedObjects = new BindingList<ILookupEntry>();

        public CheckedGridControl()
        {
            InitializeComponent();

            _gridView.DefaultUi();

            _gridViewBinder = new GridViewBinder(_gridView);
            // The checkbox column is unbound, so the grid asks CustomUnboundColumnData for each of
            // its values instead of reading a row property.
            _gridViewBinder.AddColumn(
                x => x.NewColumn(GridColumnType.BooleanCheckbox, Resources.CheckedGridControl_GridColumnType_BooleanCheckbox_Caption, 16, UnboundColumnType.Boolean, "IsSelected").SetFixedWidth());
            _gridViewBinder.AddColumn(x => x.NewColumn(GridColumnType.Text, Resources.CheckedGridControl_GridColumnType_Text_Caption, 200, "Text"));
            _gridViewBinder.AddColumn(c => c.NewFillerColumn(ColumnAllowEvents.None, "_dummy"));
            // Both columns are fetched back by field name so the handlers can recognise them by
            // reference.
            _selectionColumn = _gridViewBinder.GetColumn("IsSelected");
            _textColumn = _gridViewBinder.GetColumn("Text");

            _gridView.SingleSelect().Readonly().ColumnAutoWidth(true);

            _gridView.CustomUnboundColumnData += _gridView_CustomUnboundColumnData;
            _gridView.KeyPress += _gridView_KeyPress;
            _gridView.RowClick += _gridView_RowClick;
        }

        /// <summary>
        /// Exposes the text column, which is also the column the Caption property reads and writes.
        /// </summary>
        public GridColumn GridColumn
        {
            get { return _textColumn; }
        }
        [UsedImplicitly]
        [Localizable(true)]
        public string Caption
        {
            get
            {
                return GridColumn.Caption;
            }
            set
            {
                GridColumn.Caption = value;
            }
        }
        public GridControl GridControl
        {
            get
            {
                return _grid;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<ILookupEntry> SelectedObjects
        {
            get
            {
                return _selectedObjects;
            }
            set
            {
                // BindingList does not override Equals, so this is a reference check, and
                // assigning the list already held does nothing.
                if (!Equals(_selectedObjects, value))
                {
                    // Unsubscribing first stops the old list from calling
                    // OnSelectedObjectsListChanged after it has been replaced.
                    if (_selectedObjects != null)
                    {
                        _selectedObjects.ListChanged -= OnSelectedObjectsListChanged;
                    }

                    _selectedObjects = value;

                    if (_selectedObjects != null)
                    {
                        _selectedObjects.ListChanged += OnSelectedObjectsListChanged;
                    }
                    // Redraws every row because each checkbox value depends on membership in the
                    // new list.
                    _gridView.RefreshData();
                }
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _gridView.CapitalizeColumnCaptions();
        }
        /// <summary>
        /// Every row may change its tick at once, so the whole view is refreshed rather than a
        /// single row.
        /// </summary>
        public void ClearAll()
        {
            _selectedObjects.Clear();
            _gridView.RefreshData();
        }
        /// <summary>
        /// Restores the checkbox column to the same 16-pixel width it was given when it was built.
        /// </summary>
        protected void ResizeColumns()
        {
            _selectionColumn.Width = 16;
        }
        private void Control_Load(object sender, EventArgs e)
        {
            _gridView.CapitalizeColumnCaptions();
            ResizeColumns();
        }
        private void _gridView_RowClick(object sender, RowClickEventArgs e)
        {
            ClickItem(e.RowHandle);
        }
        /// <summary>
        /// Toggles membership. A row that is already in the list is removed and unticked, and any
        /// other row is added and ticked.
        /// </summary>
        private void ClickItem(int rowHandle)
        {
            // int.MinValue is the grid's invalid row handle, for example a click that lands
            // outside any row, so nothing is toggled.
            if (rowHandle == int.MinValue)
            {
                return;
            }

            var row = (ILookupEntry)_gridView.GetRow(rowHandle);
            if (_selectedObjects.Contains(row))
            {
                _selectedObjects.Remove(row);
            }
            else
            {
                _selectedObjects.Add(row);
            }
            _gridView.RefreshRowGently(rowHandle);
        }
        private void _gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == _selectionColumn)
            {
                if (e.IsGetData)
                {
                    // For example, a row whose entry is in _selectedObjects shows a ticked box and
                    // any other row shows an empty one.
                    e.Value = _selectedObjects.Contains((ILookupEntry)e.Row);
                }

                if (e.IsSetData)
                {
                    // The value the editor supplies is ignored. Any edit simply toggles the row,
                    // which keeps the list as the only record of what is ticked.
                    ClickItem(_gridView.GetRowHandle(e.ListSourceRowIndex));
                }
            }
        }
        /// <summary>
        /// An empty hook for derived controls. It runs only for lists assigned through the
        /// SelectedObjects setter.
        /// </summary>
        protected virtual void OnSelectedObjectsListChanged(object sender, ListChangedEventArgs e)
        { }

        private void _gridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                // Marking the space key as handled stops the grid from processing it further after
                // the focused row has been toggled.
                e.Handled = true;
                ClickItem(_gridView.FocusedRowHandle);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            _grid = new GarvanexGridControl();
            _gridView = new GarvanexGridView();
            ((ISupportInitialize)(_grid)).BeginInit();
            ((ISupportInitialize)(_gridView)).BeginInit();
            SuspendLayout();
            // 
            // _grid
            // 
            _grid.Cursor = Cursors.Default;
            _grid.Dock = DockStyle.Fill;
            _grid.Location = new Point(0, 0);
            _grid.MainView = _gridView;
            _grid.Margin = new Padding(0);
            _grid.Name = "_grid";
            _grid.Size = new Size(360, 423);
            _grid.TabIndex = 6;
            _grid.ViewCollection.AddRange(new BaseView[] {
            _gridView});
            // 
            // _gridView
            // 
            _gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _gridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(186)));
            _gridView.Appearance.HeaderPanel.ForeColor = Color.Gray;
            _gridView.Appearance.HeaderPanel.Options.UseFont = true;
            _gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            _gridView.Appearance.Row.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(186)));
            _gridView.Appearance.Row.Options.UseFont = true;
            _gridView.FocusRectStyle = DrawFocusRectStyle.None;
            _gridView.GridControl = _grid;
            _gridView.HotTrackBackColor = Color.LightBlue;
            _gridView.IsGroupHotTrackEnabled = true;
            _gridView.IsHotTrackEnabled = true;
            _gridView.MinRowHeight = 0;
            _gridView.Name = "_gridView";
            _gridView.OptionsCustomization.AllowColumnMoving = false;
            _gridView.OptionsCustomization.AllowFilter = false;
            _gridView.OptionsCustomization.AllowGroup = false;
            _gridView.OptionsCustomization.AllowQuickHideColumns = false;
            _gridView.OptionsFilter.AllowFilterEditor = false;
            _gridView.OptionsFind.AllowFindPanel = false;
            _gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            _gridView.OptionsView.BestFitMaxRowCount = 1000;
            _gridView.OptionsView.ColumnAutoWidth = false;
            _gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            _gridView.OptionsView.ShowGroupPanel = false;
            _gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            _gridView.OptionsView.ShowIndicator = false;
            _gridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            _gridView.RowHeight = 32;
            // 
            // CheckedGridControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_grid);
            Margin = new Padding(0);
            Name = "CheckedGridControl";
            Size = new Size(360, 423);
            Load += Control_Load;
            ((ISupportInitialize)(_grid)).EndInit();
            ((ISupportInitialize)(_gridView)).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
