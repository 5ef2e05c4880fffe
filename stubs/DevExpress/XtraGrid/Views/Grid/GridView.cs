// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridView (DevExpress WinForms is not served by any registry).
// The table view of a grid control. It shows the rows of its ColumnView in a WinForms DataGridView (virtual mode)
// inside the grid control: one grid column per visible GridColumn, group rows painted across the row, cell and row
// appearances taken from Appearance and the RowStyle/RowCellStyle handlers, CustomDrawCell/CustomDrawGroupRow
// handlers painting their cells. Clicks, keys and the focused/selected rows go both ways between the two.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid {
	/// <summary>
	/// Shows the view's rows in a virtual-mode DataGridView that OnShown creates and places in the
	/// grid control. SyncGrid copies options and columns to it, sets RowCount to zero and then to
	/// the view's RowCount, and restores the scroll position, focused row and selection; the
	/// _syncing flag keeps grid events and view changes from echoing into each other. Cells fetch
	/// their values on demand and write edits back through SetRowCellValue. Formatting and painting
	/// apply the style and custom-draw handlers, and group rows are painted across the whole row
	/// after it. Header left-clicks sort, and clicks near a group glyph expand or collapse the
	/// group.
	/// </summary>
	public class GridView : ColumnView {
		private const int GroupIndent = 16;
		private DataGridView _grid;
		private bool _syncing;
		private int _rowHeight = -1;
		private List<GridColumn> _shownColumns = new List<GridColumn>();

		public GridView() {
			Appearance = new GridViewAppearances();
			OptionsCustomization = new GridOptionsCustomization();
			OptionsMenu = new GridOptionsMenu();
			OptionsNavigation = new GridOptionsNavigation();
			OptionsDetail = new GridOptionsDetail();
			OptionsPrint = new GridOptionsPrint();
			OptionsView.Changed += (s, e) => LayoutChanged();
		}

		public GridView(GridControl gridControl) : this() {
			GridControl = gridControl;
		}

		public event RowStyleEventHandler RowStyle;
		public event RowCellStyleEventHandler RowCellStyle;
		public event RowClickEventHandler RowClick;
		public event RowCellCustomDrawEventHandler CustomDrawCell;
		public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
		public event PopupMenuShowingEventHandler PopupMenuShowing;
		public event CustomColumnSortEventHandler CustomColumnGroup;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new GridOptionsView OptionsView {
			get { return (GridOptionsView)base.OptionsView; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridViewAppearances Appearance { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridOptionsCustomization OptionsCustomization { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridOptionsMenu OptionsMenu { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridOptionsNavigation OptionsNavigation { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridOptionsDetail OptionsDetail { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridOptionsPrint OptionsPrint { get; }

		public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
		public BorderStyles BorderStyle { get; set; }
		public int FixedLineWidth { get; set; } = 2;
		public int GroupRowHeight { get; set; } = -1;

		/// <summary>Height of a data row in pixels; -1 for the height the font needs.</summary>
		public int RowHeight {
			get { return _rowHeight; }
			set { _rowHeight = value; LayoutChanged(); }
		}

		/// <summary>How the view is laid out now: its areas and the rows on screen.</summary>
		public GridViewInfo GridViewInfo {
			get { return GetViewInfo(); }
		}

		public GridViewInfo GetViewInfo() {
			var rows = new List<GridRowInfo>();
			if (_grid == null) return new GridViewInfo(this, new GridViewRects(Rectangle.Empty, Rectangle.Empty, Rectangle.Empty), rows);
			var bounds = _grid.ClientRectangle;
			var headerHeight = _grid.ColumnHeadersVisible ? _grid.ColumnHeadersHeight : 0;
			var header = new Rectangle(bounds.Left, bounds.Top, bounds.Width, headerHeight);
			var rowsRect = Rectangle.FromLTRB(bounds.Left, bounds.Top + headerHeight, bounds.Right, bounds.Bottom);
			var first = _grid.RowCount > 0 ? _grid.FirstDisplayedScrollingRowIndex : -1;
			if (first >= 0) {
				var count = _grid.DisplayedRowCount(true);
				for (var i = first; i < Math.Min(_grid.RowCount, first + count); i++) {
					rows.Add(new GridRowInfo(GetVisibleRowHandle(i), _grid.GetRowDisplayRectangle(i, false)));
				}
			}
			return new GridViewInfo(this, new GridViewRects(bounds, header, rowsRect), rows);
		}

		/// <summary>What is under a point of the grid control.</summary>
		public GridHitInfo CalcHitInfo(Point point) {
			if (_grid == null) return new GridHitInfo();
			var hit = _grid.HitTest(point.X, point.Y);
			var column = hit.ColumnIndex >= 0 && hit.ColumnIndex < _shownColumns.Count ? _shownColumns[hit.ColumnIndex] : null;
			switch (hit.Type) {
				case DataGridViewHitTestType.Cell:
					return new GridHitInfo(point, column != null ? GridHitTest.RowCell : GridHitTest.Row, GetVisibleRowHandle(hit.RowIndex), column);
				case DataGridViewHitTestType.RowHeader:
					return new GridHitInfo(point, GridHitTest.RowIndicator, GetVisibleRowHandle(hit.RowIndex), null);
				case DataGridViewHitTestType.ColumnHeader:
					return new GridHitInfo(point, GridHitTest.Column, GridControl.InvalidRowHandle, column);
				case DataGridViewHitTestType.TopLeftHeader:
					return new GridHitInfo(point, GridHitTest.ColumnPanel, GridControl.InvalidRowHandle, null);
				default:
					return new GridHitInfo(point, _grid.ClientRectangle.Contains(point) ? GridHitTest.EmptyRow : GridHitTest.None, GridControl.InvalidRowHandle, null);
			}
		}

		public GridHitInfo CalcHitInfo(int x, int y) {
			return CalcHitInfo(new Point(x, y));
		}

		/// <summary>Makes every column as wide as its caption and the texts it shows.</summary>
		public void BestFitColumns() {
			foreach (var column in VisibleColumns) BestFitColumn(column);
		}

		public void MakeRowVisible(int rowHandle) {
			var index = GetVisibleIndex(rowHandle);
			if (_grid == null || index < 0 || index >= _grid.RowCount) return;
			var displayed = _grid.DisplayedRowCount(false);
			var first = _grid.FirstDisplayedScrollingRowIndex;
			if (index < first || index >= first + displayed) _grid.FirstDisplayedScrollingRowIndex = index;
		}

		public void CloseEditor() {
			_grid?.EndEdit();
		}

		public override void RefreshRow(int rowHandle) {
			var index = GetVisibleIndex(rowHandle);
			if (_grid != null && index >= 0 && index < _grid.RowCount) _grid.InvalidateRow(index);
		}

		public override void Invalidate() {
			_grid?.Invalidate();
		}

		public override void Focus() {
			_grid?.Focus();
		}

		public override void LayoutChanged() {
			if (IsLockUpdate || IsLoading) return;
			SyncGrid();
		}

		protected override ColumnViewOptionsView CreateOptionsView() {
			return new GridOptionsView();
		}

		protected internal override void BestFitColumn(GridColumn column) {
			var font = Appearance.Row.GetFont(_grid != null ? _grid.Font : Control.DefaultFont);
			var width = TextRenderer.MeasureText(column.GetCaption(), Appearance.HeaderPanel.GetFont(font)).Width + 16;
			var max = OptionsView.BestFitMaxRowCount > 0 ? Math.Min(OptionsView.BestFitMaxRowCount, DataRowCount) : DataRowCount;
			for (var handle = 0; handle < max; handle++) {
				width = Math.Max(width, TextRenderer.MeasureText(StripHtml(GetRowCellDisplayText(handle, column)), font).Width + 8);
			}
			if (column.MaxWidth > 0) width = Math.Min(width, column.MaxWidth);
			column.Width = Math.Max(width, column.MinWidth);
		}

		protected internal override void OnGridControlChanged(GridControl oldGridControl) {
			if (_grid != null && (GridControl == null || GridControl.MainView != this)) {
				_grid.Parent?.Controls.Remove(_grid);
			}
			if (GridControl != null && GridControl.MainView == this) OnShown();
		}

		protected internal override void OnShown() {
			var control = GridControl;
			if (control == null) return;
			if (_grid == null) CreateGrid();
			if (_grid.Parent != control) control.Controls.Add(_grid);
			RefreshData();
			SyncGrid();
		}

		protected override void OnRowsChanged() {
			SyncGrid();
		}

		protected override void OnFocusedCellChanged() {
			if (_grid == null || _syncing) return;
			_syncing = true;
			try {
				ShowFocusedRow();
			} finally {
				_syncing = false;
			}
		}

		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
			if (_grid != null && !_syncing && OptionsSelection.MultiSelect) {
				_syncing = true;
				try {
					ShowSelection();
				} finally {
					_syncing = false;
				}
			}
			base.OnSelectionChanged(e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && _grid != null) {
				_grid.Dispose();
				_grid = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>Whether two rows fall into one group of the column (CustomColumnGroup handlers may decide).</summary>
		protected override bool GroupValuesEqual(GridColumn column, object value1, object value2, int listIndex1, int listIndex2, object row1, object row2) {
			var handler = CustomColumnGroup;
			if (handler == null) return Equals(value1, value2);
			var e = new CustomColumnSortEventArgs(column, value1, value2, listIndex1, listIndex2, row1, row2, column.SortOrder);
			handler(this, e);
			return e.Handled ? e.Result == 0 : Equals(value1, value2);
		}

		private void CreateGrid() {
			_grid = new DataGridView {
				Dock = DockStyle.Fill,
				VirtualMode = true,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AllowUserToResizeRows = false,
				AllowUserToOrderColumns = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				AutoGenerateColumns = false,
				BackgroundColor = SystemColors.Window,
				BorderStyle = System.Windows.Forms.BorderStyle.None,
				EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
				StandardTab = true
			};
			_grid.CellValueNeeded += Grid_CellValueNeeded;
			_grid.CellValuePushed += Grid_CellValuePushed;
			_grid.CellFormatting += Grid_CellFormatting;
			_grid.CellPainting += Grid_CellPainting;
			_grid.RowPostPaint += Grid_RowPostPaint;
			_grid.CurrentCellChanged += Grid_CurrentCellChanged;
			_grid.SelectionChanged += Grid_SelectionChanged;
			_grid.CellMouseClick += Grid_CellMouseClick;
			_grid.CellMouseDoubleClick += Grid_CellMouseDoubleClick;
			_grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
			_grid.ColumnWidthChanged += Grid_ColumnWidthChanged;
			_grid.CurrentCellDirtyStateChanged += (s, e) => { if (_grid.IsCurrentCellDirty && _grid.CurrentCell is DataGridViewCheckBoxCell) _grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
			_grid.DataError += (s, e) => e.ThrowException = false;
			_grid.Click += (s, e) => RaiseClick(e);
			_grid.DoubleClick += (s, e) => RaiseDoubleClick(e);
			_grid.KeyDown += (s, e) => RaiseKeyDown(e);
			_grid.KeyUp += (s, e) => RaiseKeyUp(e);
			_grid.KeyPress += (s, e) => RaiseKeyPress(e);
			_grid.MouseDown += (s, e) => RaiseMouseDown(e);
			_grid.MouseUp += Grid_MouseUp;
			_grid.MouseMove += (s, e) => RaiseMouseMove(e);
			_grid.MouseEnter += (s, e) => RaiseMouseEnter(e);
			_grid.MouseLeave += (s, e) => RaiseMouseLeave(e);
			_grid.GotFocus += (s, e) => RaiseGotFocus(e);
			_grid.LostFocus += (s, e) => RaiseLostFocus(e);
			// Mono's grid shows a cell's error in a tool tip of its own that only the mouse leaving the cell hides: a
			// dialog closed (or a page left) under the mouse left it on the screen. It goes with the grid.
			EventHandler hideTip = (s, e) => (typeof(DataGridView).GetProperty("ToolTipWindow", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(_grid) as ToolTip)?.Hide(_grid);
			_grid.HandleDestroyed += hideTip;
			_grid.VisibleChanged += (s, e) => { if (!_grid.Visible) hideTip(s, e); };
		}

		private void SyncGrid() {
			if (_grid == null || _syncing) return;
			_syncing = true;
			try {
				var top = _grid.RowCount > 0 ? _grid.FirstDisplayedScrollingRowIndex : -1;
				ApplyOptions();
				SyncColumns();
				_grid.RowCount = 0;
				_grid.RowCount = RowCount;
				if (top >= 0 && top < _grid.RowCount) _grid.FirstDisplayedScrollingRowIndex = top;
				ShowFocusedRow();
				if (OptionsSelection.MultiSelect) ShowSelection();
			} finally {
				_syncing = false;
			}
			_grid.Invalidate();
		}

		private void ApplyOptions() {
			var options = OptionsView;
			_grid.RowHeadersVisible = options.ShowIndicator;
			_grid.ColumnHeadersVisible = options.ShowColumnHeaders;
			_grid.MultiSelect = OptionsSelection.MultiSelect;
			_grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
			_grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
			_grid.StandardTab = !OptionsNavigation.UseTabKey;
			var horizontal = options.ShowHorizontalLines != DefaultBoolean.False;
			var vertical = options.ShowVerticalLines != DefaultBoolean.False;
			_grid.CellBorderStyle = horizontal && vertical ? DataGridViewCellBorderStyle.Single
				: horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
				: vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
			var row = Appearance.Row;
			var font = row.GetFont(GridControl != null ? GridControl.Font : Control.DefaultFont);
			_grid.DefaultCellStyle.Font = font;
			_grid.DefaultCellStyle.BackColor = row.GetBackColor(SystemColors.Window);
			_grid.DefaultCellStyle.ForeColor = row.GetForeColor(SystemColors.ControlText);
			var selectionBack = Appearance.FocusedRow.GetBackColor(Appearance.SelectedRow.GetBackColor(Color.Empty));
			_grid.DefaultCellStyle.SelectionBackColor = selectionBack.IsEmpty ? SystemColors.Highlight : selectionBack;
			// A selection colour of the view's own keeps the row's text colour (white text vanished on light rows).
			_grid.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.GetForeColor(Appearance.SelectedRow.GetForeColor(
				selectionBack.IsEmpty ? SystemColors.HighlightText : _grid.DefaultCellStyle.ForeColor));
			_grid.DefaultCellStyle.WrapMode = options.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
			var header = Appearance.HeaderPanel;
			_grid.EnableHeadersVisualStyles = !(header.Options.UseForeColor || header.Options.UseBackColor);
			_grid.ColumnHeadersDefaultCellStyle.Font = header.GetFont(font);
			_grid.ColumnHeadersDefaultCellStyle.ForeColor = header.GetForeColor(SystemColors.ControlText);
			_grid.ColumnHeadersDefaultCellStyle.BackColor = header.GetBackColor(SystemColors.Control);
			_grid.BackgroundColor = Appearance.Empty.GetBackColor(_grid.DefaultCellStyle.BackColor);
			_grid.RowTemplate.Height = _rowHeight > 0 ? _rowHeight : font.Height + 9;
			_grid.AutoSizeRowsMode = options.RowAutoHeight ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
		}

		private void SyncColumns() {
			var columns = VisibleColumns.ToList();
			var same = columns.Count == _shownColumns.Count && columns.Zip(_shownColumns, (a, b) => a == b).All(x => x)
				&& _grid.Columns.Cast<DataGridViewColumn>().Select(x => x.GetType()).SequenceEqual(columns.Select(x => CreateGridColumn(x).GetType()));
			if (!same) {
				_grid.Columns.Clear();
				foreach (var column in columns) _grid.Columns.Add(CreateGridColumn(column));
				_shownColumns = columns;
			}
			for (var i = 0; i < columns.Count; i++) {
				var column = columns[i];
				var gridColumn = _grid.Columns[i];
				gridColumn.HeaderText = column.OptionsColumn.ShowCaption ? column.GetCaption() : string.Empty;
				gridColumn.ToolTipText = column.ToolTip ?? string.Empty;
				gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
				gridColumn.Resizable = column.OptionsColumn.AllowSize && !column.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
				gridColumn.MinimumWidth = Math.Max(2, Math.Min(column.MinWidth, column.Width));
				gridColumn.Frozen = column.Fixed == FixedStyle.Left;
				gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
				gridColumn.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
					: column.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
				if (OptionsView.ColumnAutoWidth && !column.OptionsColumn.FixedWidth) {
					gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					gridColumn.FillWeight = Math.Max(1, column.Width);
				} else {
					gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
					gridColumn.Width = Math.Max(gridColumn.MinimumWidth, column.Width);
				}
				var cellAppearance = column.AppearanceCell;
				if (cellAppearance.Options.UseTextOptions) gridColumn.DefaultCellStyle.Alignment = ToCellAlignment(cellAppearance.TextOptions);
				var headerAppearance = column.AppearanceHeader;
				if (headerAppearance.Options.UseTextOptions) gridColumn.HeaderCell.Style.Alignment = ToCellAlignment(headerAppearance.TextOptions);
			}
		}

		private static DataGridViewColumn CreateGridColumn(GridColumn column) {
			if (column.ColumnEdit is BaseRepositoryItemCheckEdit) return new DataGridViewCheckBoxColumn { Tag = column };
			if (column.ColumnEdit is RepositoryItemPictureEdit) return new DataGridViewImageColumn { Tag = column, ImageLayout = DataGridViewImageCellLayout.Zoom };
			return new DataGridViewTextBoxColumn { Tag = column };
		}

		private static DataGridViewContentAlignment ToCellAlignment(TextOptions options) {
			switch (options.HAlignment) {
				case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
				case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
				default: return DataGridViewContentAlignment.MiddleLeft;
			}
		}

		private void ShowFocusedRow() {
			var index = GetVisibleIndex(FocusedRowHandle);
			if (index < 0 || index >= _grid.RowCount || _grid.ColumnCount == 0) {
				if (_grid.CurrentCell != null) {
					try {
						_grid.CurrentCell = null;
					} catch (InvalidOperationException) {
					}
				}
				if (!OptionsSelection.MultiSelect) _grid.ClearSelection();
				return;
			}
			var columnIndex = _grid.CurrentCell != null ? _grid.CurrentCell.ColumnIndex : 0;
			if (columnIndex >= _grid.ColumnCount || !_grid.Columns[columnIndex].Visible) columnIndex = 0;
			try {
				if (_grid.CurrentCell == null || _grid.CurrentCell.RowIndex != index) _grid.CurrentCell = _grid[columnIndex, index];
			} catch (InvalidOperationException) {
			}
			if (!OptionsSelection.MultiSelect) {
				_grid.ClearSelection();
				_grid.Rows[index].Selected = true;
			} else {
				// The grid selects the row it moves to: show the view's own selection again.
				ShowSelection();
			}
		}

		private void ShowSelection() {
			_grid.ClearSelection();
			foreach (var handle in GetSelectedRows()) {
				var index = GetVisibleIndex(handle);
				if (index >= 0 && index < _grid.RowCount) _grid.Rows[index].Selected = true;
			}
		}

		private GridColumn ColumnAt(int columnIndex) {
			return columnIndex >= 0 && columnIndex < _shownColumns.Count ? _shownColumns[columnIndex] : null;
		}

		private bool AllowHtml(GridColumn column) {
			var item = column.ColumnEdit;
			return column.AllowHtmlDraw == DefaultBoolean.True || (item != null && item.AllowHtmlDraw == DefaultBoolean.True);
		}

		private static string StripHtml(string text) {
			if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0) return text;
			return HtmlText.Strip(text).Replace(Environment.NewLine, " ");
		}

		private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
			var column = ColumnAt(e.ColumnIndex);
			var handle = GetVisibleRowHandle(e.RowIndex);
			if (column == null || !IsDataRow(handle)) {
				e.Value = null;
				return;
			}
			var value = GetRowCellValue(handle, column);
			if (column.ColumnEdit is BaseRepositoryItemCheckEdit) {
				e.Value = value is bool ? value : (object)false;
			} else if (column.ColumnEdit is RepositoryItemPictureEdit) {
				e.Value = value as Image;
			} else {
				var text = GetColumnDisplayText(column, GetDataSourceRowIndex(handle), value);
				e.Value = AllowHtml(column) ? StripHtml(text) : text;
			}
		}

		private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e) {
			var column = ColumnAt(e.ColumnIndex);
			var handle = GetVisibleRowHandle(e.RowIndex);
			if (column == null || !IsDataRow(handle)) return;
			SetRowCellValue(handle, column, e.Value);
		}

		private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			var column = ColumnAt(e.ColumnIndex);
			var handle = GetVisibleRowHandle(e.RowIndex);
			if (column == null || !IsDataRow(handle)) return;
			// A row object that reports its errors (IDXDataErrorInfo) shows its property's error in the cell.
			var errors = GetRow(handle) as DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo;
			if (errors != null) {
				var info = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
				errors.GetPropertyError(column.FieldName, info);
				var cell = _grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
				if (cell.ErrorText != info.ErrorText) cell.ErrorText = info.ErrorText;
			}
			var appearance = new AppearanceObject();
			Appearance.Row.AssignTo(appearance);
			column.AppearanceCell.AssignTo(appearance);
			var highPriority = false;
			var rowStyle = RowStyle;
			if (rowStyle != null) {
				var args = new RowStyleEventArgs(handle, appearance);
				rowStyle(this, args);
				highPriority = args.HighPriority;
			}
			var cellStyle = RowCellStyle;
			if (cellStyle != null) cellStyle(this, new RowCellStyleEventArgs(handle, column, GetRowCellValue(handle, column), appearance));
			if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) {
				e.CellStyle.BackColor = appearance.BackColor;
				if (highPriority) e.CellStyle.SelectionBackColor = appearance.BackColor;
			}
			if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) {
				e.CellStyle.ForeColor = appearance.ForeColor;
				if (highPriority) e.CellStyle.SelectionForeColor = appearance.ForeColor;
			}
			if (appearance.Options.UseFont && appearance.Font != null) e.CellStyle.Font = appearance.Font;
			if (appearance.Options.UseTextOptions) e.CellStyle.Alignment = ToCellAlignment(appearance.TextOptions);
		}

		private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
			if (e.RowIndex < 0) return;
			var handle = GetVisibleRowHandle(e.RowIndex);
			if (IsGroupRow(handle)) {
				e.Handled = true;
				return;
			}
			var handler = CustomDrawCell;
			var column = ColumnAt(e.ColumnIndex);
			if (handler == null || column == null || !IsDataRow(handle)) return;
			var appearance = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
			var displayText = Convert.ToString(e.FormattedValue);
			var value = GetRowCellValue(handle, column);
			var cell = new GridCellInfo(handle, column, e.CellBounds, new BaseEditViewInfo(e.CellBounds, value));
			var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, appearance, handle, column, value, displayText, cell);
			var selected = (e.State & DataGridViewElementStates.Selected) != 0;
			e.PaintBackground(e.ClipBounds, selected);
			handler(this, args);
			if (!args.Handled) {
				if (column.ColumnEdit is BaseRepositoryItemCheckEdit && cell.ViewInfo.State == ObjectState.Disabled) {
					var size = CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
					var location = new Point(e.CellBounds.Left + (e.CellBounds.Width - size.Width) / 2, e.CellBounds.Top + (e.CellBounds.Height - size.Height) / 2);
					var isChecked = value is bool && (bool)value;
					CheckBoxRenderer.DrawCheckBox(e.Graphics, location, isChecked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
				} else if (args.DisplayText == displayText && !(column.ColumnEdit is BaseRepositoryItemCheckEdit) && !(column.ColumnEdit is RepositoryItemPictureEdit)) {
					var color = selected ? e.CellStyle.SelectionForeColor : appearance.GetForeColor(e.CellStyle.ForeColor);
					TextRenderer.DrawText(e.Graphics, args.DisplayText, appearance.GetFont(e.CellStyle.Font), e.CellBounds, color,
						TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | AlignmentFlags(e.CellStyle.Alignment));
				} else {
					e.PaintContent(e.ClipBounds);
				}
			}
			e.Handled = true;
		}

		private static TextFormatFlags AlignmentFlags(DataGridViewContentAlignment alignment) {
			switch (alignment) {
				case DataGridViewContentAlignment.MiddleCenter:
				case DataGridViewContentAlignment.TopCenter:
				case DataGridViewContentAlignment.BottomCenter:
					return TextFormatFlags.HorizontalCenter;
				case DataGridViewContentAlignment.MiddleRight:
				case DataGridViewContentAlignment.TopRight:
				case DataGridViewContentAlignment.BottomRight:
					return TextFormatFlags.Right;
				default:
					return TextFormatFlags.Left;
			}
		}

		private void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
			var handle = GetVisibleRowHandle(e.RowIndex);
			if (!IsGroupRow(handle)) return;
			var left = _grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0;
			var bounds = new Rectangle(e.RowBounds.Left + left, e.RowBounds.Top, Math.Max(0, _grid.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - _grid.HorizontalScrollingOffset), e.RowBounds.Height);
			bounds.Width = Math.Max(bounds.Width, _grid.ClientSize.Width - bounds.Left);
			var column = GetGroupRowColumn(handle);
			var level = GetRowLevel(handle);
			var info = new GridGroupRowInfo(handle, bounds, column, GetGroupRowValue(handle), GetGroupRowDisplayText(handle) + " (" + GetChildRowCount(handle) + ")", level);
			var appearance = Appearance.GroupRow;
			var args = new RowObjectCustomDrawEventArgs(e.Graphics, bounds, appearance, handle, info);
			CustomDrawGroupRow?.Invoke(this, args);
			if (args.Handled) return;
			var selected = (e.State & DataGridViewElementStates.Selected) != 0;
			var back = selected ? _grid.DefaultCellStyle.SelectionBackColor : appearance.GetBackColor(SystemColors.ControlLight);
			var fore = selected ? _grid.DefaultCellStyle.SelectionForeColor : appearance.GetForeColor(SystemColors.ControlText);
			using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, bounds);
			var x = bounds.Left + level * GroupIndent + 4;
			if (OptionsView.ShowGroupExpandCollapseButtons) {
				TextRenderer.DrawText(e.Graphics, GetRowExpanded(handle) ? "\u25BE" : "\u25B8", _grid.Font, new Rectangle(x, bounds.Top, GroupIndent, bounds.Height), fore, TextFormatFlags.VerticalCenter);
				x += GroupIndent;
			}
			var font = appearance.GetFont(new Font(_grid.DefaultCellStyle.Font ?? _grid.Font, FontStyle.Bold));
			TextRenderer.DrawText(e.Graphics, StripHtml(info.GroupText), font, Rectangle.FromLTRB(x, bounds.Top, bounds.Right, bounds.Bottom), fore,
				TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
		}

		private void Grid_CurrentCellChanged(object sender, EventArgs e) {
			if (_syncing || _grid.CurrentCell == null) return;
			_syncing = true;
			try {
				var column = ColumnAt(_grid.CurrentCell.ColumnIndex);
				if (column != null) FocusedColumn = column;
				SetFocusedRowHandle(GetVisibleRowHandle(_grid.CurrentCell.RowIndex), false);
			} finally {
				_syncing = false;
			}
		}

		private void Grid_SelectionChanged(object sender, EventArgs e) {
			if (_syncing || !OptionsSelection.MultiSelect) return;
			_syncing = true;
			try {
				SetSelection(_grid.SelectedRows.Cast<DataGridViewRow>().Select(x => GetVisibleRowHandle(x.Index)).ToList());
			} finally {
				_syncing = false;
			}
		}

		private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.RowIndex < 0) return;
			var handle = GetVisibleRowHandle(e.RowIndex);
			var location = _grid.PointToClient(Control.MousePosition);
			var hit = new GridHitInfo(location, e.ColumnIndex >= 0 ? GridHitTest.RowCell : GridHitTest.RowIndicator, handle, ColumnAt(e.ColumnIndex));
			if (IsGroupRow(handle) && e.Button == MouseButtons.Left) {
				var cellLeft = e.ColumnIndex >= 0 ? _grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Left : 0;
				var glyphRight = (_grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0) + (GetRowLevel(handle) + 1) * GroupIndent + 4;
				if (cellLeft + e.X < glyphRight) SetRowExpanded(handle, !GetRowExpanded(handle));
			}
			var args = new RowClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, location.X, location.Y, e.Delta), hit);
			RowClick?.Invoke(this, args);
		}

		private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.RowIndex < 0) return;
			var handle = GetVisibleRowHandle(e.RowIndex);
			if (IsGroupRow(handle) && e.Button == MouseButtons.Left) SetRowExpanded(handle, !GetRowExpanded(handle));
		}

		private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
			var column = ColumnAt(e.ColumnIndex);
			if (column == null || e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort || !column.OptionsColumn.AllowSort) return;
			var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
			BeginDataUpdate();
			try {
				if ((Control.ModifierKeys & Keys.Control) == 0) {
					foreach (var other in Columns) {
						if (other != column && other.GroupIndex < 0) other.SortOrder = ColumnSortOrder.None;
					}
				}
				column.SortOrder = order;
			} finally {
				EndDataUpdate();
			}
		}

		private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
			if (_syncing) return;
			var column = ColumnAt(e.Column.Index);
			if (column == null || e.Column.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill) return;
			_syncing = true;
			try {
				column.Width = e.Column.Width;
			} finally {
				_syncing = false;
			}
		}

		private void Grid_MouseUp(object sender, MouseEventArgs e) {
			RaiseMouseUp(e);
			if (e.Button != MouseButtons.Right) return;
			var handler = PopupMenuShowing;
			if (handler == null) return;
			var hit = CalcHitInfo(e.Location);
			var menuType = hit.InRow ? GridMenuType.Row : hit.InColumnPanel ? GridMenuType.Column : GridMenuType.User;
			var args = new PopupMenuShowingEventArgs(menuType, new DXPopupMenu(), hit, e.Location);
			handler(this, args);
			if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0) {
				args.Menu.Show(new SkinMenuManager(UserLookAndFeel.Default), _grid, e.Location);
			}
		}
	}
}
