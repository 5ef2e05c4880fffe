/*
 * Shows permission rows in a grid whose checkbox column is computed, not stored: it is ticked when
 * a row is chosen directly or inherited. The constructor builds the columns through a binder,
 * resolves the checkbox column, then attaches the grid handlers. The data, style and draw handlers
 * all read the same two flags, IsSelected and IsInherited. ClickItem is the only place that
 * changes a row: it flips IsSelected and refreshes that row so the handlers re-evaluate it. The
 * Clear button is only laid out here and is exposed through ClearButton.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions2 {
    using CentralServer;
    using Garvanex.Controls;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Grids.CustomGrid;
    using Garvanex.Controls.Grids.Heplers;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Helpers.StyleControllers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using Garvanex.Shell.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Grid of PermissionGridItem rows with a checkbox, verb and "Inherited from" column. A click
    /// or the space bar flips IsSelected on a row. Rows that are inherited but not chosen directly
    /// are drawn greyed out with a disabled checkbox.
    /// </summary>
    public class ResourcePermissionListView : XtraUserControl {
        readonly GridViewBinder _gridViewBinder;
        /// <summary>
        /// Set once in the constructor before any handler is attached, so the handlers always see
        /// it. They match it against e.Column by reference.
        /// </summary>
        readonly GridColumn _selectionColumn;

        private IContainer components;
        protected GarvanexGridControl _grid;
        private GarvanexGridView _gridView;
        private GarvanexFlowLayoutPanel _commandFlowLayout;
        private GarvanexSimpleButton _clear;
        private GarvanexLine garvanexLine1;

        public ResourcePermissionListView() {
            this.InitializeComponent();
            _gridView.DefaultUi();

            _gridViewBinder = new GridViewBinder(_gridView);
            // The checkbox column has no row property behind it; its value comes from
            // CustomUnboundColumnData under the field name IsSelectedUnbound. The Verb column
            // shows the enum through a display-name formatter rather than its raw name.
            _gridViewBinder
                .AddColumn(c => c.NewColumn(GridColumnType.BooleanCheckbox, Resources.CheckedGridControl_GridColumnType_BooleanCheckbox_Caption, 16, UnboundColumnType.Boolean, "IsSelectedUnbound").SetFixedWidth())
                .AddColumn(c => c.NewTextColumn<PermissionGridItem, Verbs>("Permission", 200, x => x.Verb).FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewColumn<PermissionGridItem, string>(GridColumnType.Text, "Inherited from", 200, x => x.InheritedFrom));

            // Handlers below compare columns against this field, so the field name here must match
            // the one given to AddColumn above.
            _selectionColumn = _gridViewBinder.GetColumn("IsSelectedUnbound");

            _gridView.SingleSelect()
                .Readonly()
                .ColumnAutoWidth(true);

            // These are attached after the column setup so the first paint already goes through
            // the unbound and style handlers.
            _gridView.KeyPress += _gridView_KeyPress;
            _gridView.RowClick += _gridView_RowClick;
            _gridView.CustomUnboundColumnData += _gridView_CustomUnboundColumnData;
            _gridView.CustomDrawCell += _gridView_CustomDrawCell;
            _gridView.RowStyle += _gridView_RowStyle;
        }

        /// <summary>
        /// Exposes the inner grid as the base GridControl type, so callers can bind data or read
        /// rows without the custom wrapper type.
        /// </summary>
        public DevExpress.XtraGrid.GridControl GridControl {
            get {
                return _grid;
            }
        }

        /// <summary>
        /// Same greying rule as in CustomDrawCell, so the text colour and the disabled checkbox
        /// always agree for a row.
        /// </summary>
        void _gridView_RowStyle(object sender, RowStyleEventArgs e) {
            var data = _gridView.GetRow(e.RowHandle) as PermissionGridItem;
            // HighPriority lets this grey colour win over the focused and selected row
            // appearances, so the row stays greyed out even when focused.
            if (data != null && !data.IsSelected && data.IsInherited) {
                e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
                e.HighPriority = true;
            }
        }

        void _gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            if (e.Handled) { return; }

            if (e.Column == _selectionColumn) {
                var data = _gridView.GetRow(e.RowHandle) as PermissionGridItem;
                // These rows show a ticked box because the unbound value also counts inheritance.
                // The state override makes the box look disabled. CalcViewInfo must follow the
                // override, or this paint still uses the old state.
                if (data != null && !data.IsSelected && data.IsInherited) {
                    var cellInfo = (GridCellInfo)e.Cell;
                    DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo info = cellInfo.ViewInfo;
                    info.AllowOverridedState = true;
                    info.OverridedState = ObjectState.Disabled;
                    info.CalcViewInfo(e.Graphics);
                }
            }
        }

        void _gridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e) {
            if (e.Column == _selectionColumn) {
                if (e.IsGetData) {
                    var item = (PermissionGridItem)e.Row;
                    // Only reads are handled, so the grid never writes this column back. Ticked
                    // means chosen directly or inherited. Changes go only through ClickItem.
                    e.Value = item.IsSelected || item.IsInherited;
                }
            }
        }


        /// <summary>
        /// base.OnLoad raises Load, which runs Control_Load first. The captions are then
        /// capitalized a second time here, so the call has to be safe to repeat.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            _gridView.CapitalizeColumnCaptions();
        }

        private void Control_Load(object sender, System.EventArgs e) {
            _gridView.CapitalizeColumnCaptions();
        }


        void _gridView_RowClick(object sender, RowClickEventArgs e) {
            this.ClickItem(e.RowHandle);
            // The click is marked handled so the grid does no further click processing of its own.
            e.Handled = true;
        }

        /// <summary>
        /// Worked example: a row inherited but not chosen shows a ticked, disabled box in grey. One
        /// click sets IsSelected to true, so the box stays ticked but is drawn enabled in normal
        /// colour. A second click brings back the grey state. A row that is neither chosen nor
        /// inherited goes from unticked to ticked.
        /// </summary>
        private void ClickItem(int rowHandle) {
            // int.MinValue is the grid's invalid row handle, for example when there is no focused
            // row.
            if (rowHandle == int.MinValue) { return; }
            var vm = (PermissionGridItem)_gridView.GetRow(rowHandle);
            // The cast throws if the row is another type. A null row skips the flip, but the
            // refresh below still runs.
            if (vm != null) {
                vm.IsSelected = !vm.IsSelected;
            }
            // The redraw re-reads the unbound checkbox value and re-runs the row style for the
            // flipped row.
            _gridView.RefreshRowGently(rowHandle);
        }


        protected virtual void OnSelectedObjectsListChanged(object sender, System.ComponentModel.ListChangedEventArgs e) {

        }


        void _gridView_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == ' ') {
                // Space is marked handled before toggling, so it has no other effect in the grid.
                e.Handled = true;
                // FocusedRowHandle can be the invalid handle when no row is focused; ClickItem
                // returns early on it.
                ClickItem(_gridView.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Hidden from the designer and the property grid, so forms that host this control don't
        /// serialize the button's settings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Garvanex.Controls.Controls.GarvanexSimpleButton ClearButton {
            get {
                return _clear;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls dock in reverse order of adding, so the command panel takes the bottom, the
        /// one-pixel line sits above it, and the grid fills the rest. The ColumnAutoWidth false set
        /// here is replaced when the constructor calls ColumnAutoWidth(true) afterwards.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._grid = new GarvanexGridControl();
            this._gridView = new GarvanexGridView();
            this._commandFlowLayout = new GarvanexFlowLayoutPanel();
            this._clear = new GarvanexSimpleButton();
            this.garvanexLine1 = new GarvanexLine();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._commandFlowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grid
            // 
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.Location = new System.Drawing.Point(0, 0);
            this._grid.MainView = this._gridView;
            this._grid.Margin = new System.Windows.Forms.Padding(0);
            this._grid.Name = "_grid";
            this._grid.Size = new System.Drawing.Size(360, 372);
            this._grid.TabIndex = 6;
            this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this._gridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            this._gridView.Appearance.HeaderPanel.Options.UseFont = true;
            this._gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._gridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this._gridView.Appearance.Row.Options.UseFont = true;
            this._gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = System.Drawing.Color.LightBlue;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            this._gridView.OptionsCustomization.AllowColumnMoving = false;
            this._gridView.OptionsCustomization.AllowFilter = false;
            this._gridView.OptionsCustomization.AllowGroup = false;
            this._gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this._gridView.OptionsFilter.AllowFilterEditor = false;
            this._gridView.OptionsFind.AllowFindPanel = false;
            this._gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._gridView.OptionsView.BestFitMaxRowCount = 1000;
            this._gridView.OptionsView.ColumnAutoWidth = false;
            this._gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this._gridView.OptionsView.ShowGroupPanel = false;
            this._gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this._gridView.OptionsView.ShowIndicator = false;
            this._gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this._gridView.RowHeight = 32;
            // 
            // _commandFlowLayout
            // 
            this._commandFlowLayout.AutoSize = true;
            this._commandFlowLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._commandFlowLayout.Controls.Add(this._clear);
            this._commandFlowLayout.GarvanexControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
            this._commandFlowLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._commandFlowLayout.Location = new System.Drawing.Point(0, 373);
            this._commandFlowLayout.Margin = new System.Windows.Forms.Padding(0);
            this._commandFlowLayout.Name = "_commandFlowLayout";
            this._commandFlowLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._commandFlowLayout.Size = new System.Drawing.Size(360, 50);
            this._commandFlowLayout.TabIndex = 11;
            // 
            // _clear
            // 
            this._clear.AutoSize = true;
            ((GarvanexControlProperties)this._clear.GarvanexControlProperties).ControlStyle = ControlStyleKind.CommandButton;
            this._clear.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Secondary;
            this._clear.Location = new System.Drawing.Point(15, 10);
            this._clear.Margin = new System.Windows.Forms.Padding(5);
            this._clear.MinimumSize = new System.Drawing.Size(0, 30);
            this._clear.Name = "_clear";
            this._clear.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._clear.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._clear.Size = new System.Drawing.Size(62, 30);
            this._clear.TabIndex = 0;
            this._clear.Text = "Clear";
            // 
            // garvanexLine1
            // 
            this.garvanexLine1.AutoSize = true;
            this.garvanexLine1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.garvanexLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Location = new System.Drawing.Point(0, 372);
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this.garvanexLine1.Size = new System.Drawing.Size(360, 1);
            this.garvanexLine1.TabIndex = 12;
            // 
            // ResourcePermissionListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._commandFlowLayout);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ResourcePermissionListView";
            this.Size = new System.Drawing.Size(360, 423);
            this.Load += new System.EventHandler(this.Control_Load);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
