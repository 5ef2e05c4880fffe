// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ColumnView (DevExpress WinForms is not served by any registry).
// The rows of a view: it reads the data source's rows, keeps those its CustomRowFilter handlers let through,
// sorts them by the sorted columns (value, display text, or CustomColumnSort), groups them by the grouped columns,
// and gives each a row handle: data rows 0..DataRowCount-1 in shown order, group rows -1, -2, ...
// It keeps the focused row and the selected rows, and reads and writes cell values (bound fields through their
// property descriptors, unbound columns through CustomUnboundColumnData).

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base {
	public abstract class ColumnView : BaseView {
		private IList _list = new object[0];
		private IBindingList _boundList;
		private List<int> _dataRows = new List<int>();
		private readonly Dictionary<int, int> _listIndexToHandle = new Dictionary<int, int>();
		private List<int> _visibleRows = new List<int>();
		private readonly List<GroupRow> _groups = new List<GroupRow>();
		private readonly Dictionary<string, bool> _expandedGroups = new Dictionary<string, bool>();
		private readonly HashSet<int> _selectedRows = new HashSet<int>();
		private int _focusedRowHandle = GridControl.InvalidRowHandle;
		// The focused row as it was focused: a list reloaded in place already holds other rows at the focused handle.
		private object _focusedRow;
		private GridColumn _focusedColumn;
		private ColumnViewOptionsView _optionsView;
		private bool _refreshing;

		protected ColumnView() {
			Columns = new GridColumnCollection(this);
			OptionsBehavior = new ColumnViewOptionsBehavior();
			OptionsSelection = new ColumnViewOptionsSelection();
			OptionsFilter = new ColumnViewOptionsFilter();
			OptionsFind = new ColumnViewOptionsFind();
		}

		public event FocusedRowChangedEventHandler FocusedRowChanged;
		/// <summary>Raised after the view took a new data source or its list was reset (all rows read again).</summary>
		public event EventHandler DataManagerReset;
		public event EventHandler FocusedColumnChanged;
		public event SelectionChangedEventHandler SelectionChanged;
		public event RowFilterEventHandler CustomRowFilter;
		public event CustomColumnDataEventHandler CustomUnboundColumnData;
		public event CustomColumnSortEventHandler CustomColumnSort;
		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
		public event EventHandler RowCountChanged;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridColumnCollection Columns { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnViewOptionsBehavior OptionsBehavior { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnViewOptionsSelection OptionsSelection { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnViewOptionsFilter OptionsFilter { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnViewOptionsFind OptionsFind { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnViewOptionsView OptionsView {
			get { return _optionsView ?? (_optionsView = CreateOptionsView()); }
		}

		/// <summary>Shown data rows (not group rows).</summary>
		public int DataRowCount {
			get { return _dataRows.Count; }
		}

		/// <summary>Rows on show: data rows and group rows of expanded groups.</summary>
		public int RowCount {
			get { return _visibleRows.Count; }
		}

		public int FocusedRowHandle {
			get { return _focusedRowHandle; }
			set { SetFocusedRowHandle(value, true); }
		}

		public GridColumn FocusedColumn {
			get { return _focusedColumn; }
			set {
				if (_focusedColumn == value) return;
				_focusedColumn = value;
				FocusedColumnChanged?.Invoke(this, EventArgs.Empty);
				OnFocusedCellChanged();
			}
		}

		public GridColumn[] SortedColumns {
			get { return Columns.Where(x => x.SortOrder != ColumnSortOrder.None).OrderBy(x => x.SortIndex).ToArray(); }
		}

		public GridColumn[] GroupedColumns {
			get { return Columns.Where(x => x.GroupIndex >= 0).OrderBy(x => x.GroupIndex).ToArray(); }
		}

		/// <summary>Columns on show, in their order.</summary>
		public GridColumn[] VisibleColumns {
			get { return Columns.Where(x => x.Visible && x.GroupIndex < 0).OrderBy(x => x.VisibleIndex).ToArray(); }
		}

		// ---- rows and handles ----

		public bool IsValidRowHandle(int rowHandle) {
			return IsDataRow(rowHandle) || IsGroupRow(rowHandle);
		}

		public bool IsDataRow(int rowHandle) {
			return rowHandle >= 0 && rowHandle < _dataRows.Count;
		}

		public bool IsGroupRow(int rowHandle) {
			return rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && -rowHandle - 1 < _groups.Count;
		}

		/// <summary>The data source row of a handle, or null for a group row or an invalid handle.</summary>
		public object GetRow(int rowHandle) {
			var index = GetDataSourceRowIndex(rowHandle);
			return index >= 0 && index < _list.Count ? _list[index] : null;
		}

		public object GetFocusedRow() {
			return GetRow(_focusedRowHandle);
		}

		public int GetDataSourceRowIndex(int rowHandle) {
			return IsDataRow(rowHandle) ? _dataRows[rowHandle] : -1;
		}

		/// <summary>The handle of a data source row, or InvalidRowHandle when it is not shown.</summary>
		public int GetRowHandle(int dataSourceIndex) {
			int handle;
			return _listIndexToHandle.TryGetValue(dataSourceIndex, out handle) ? handle : GridControl.InvalidRowHandle;
		}

		/// <summary>The handle of the data row holding this object, or InvalidRowHandle.</summary>
		public int FindRow(object row) {
			for (var handle = 0; handle < _dataRows.Count; handle++) {
				if (Equals(_list[_dataRows[handle]], row)) return handle;
			}
			return GridControl.InvalidRowHandle;
		}

		public int GetVisibleRowHandle(int visibleIndex) {
			return visibleIndex >= 0 && visibleIndex < _visibleRows.Count ? _visibleRows[visibleIndex] : GridControl.InvalidRowHandle;
		}

		public int GetVisibleIndex(int rowHandle) {
			return _visibleRows.IndexOf(rowHandle);
		}

		/// <summary>The visible index after the given one, or InvalidRowHandle at the end.</summary>
		public int GetNextVisibleRow(int visibleIndex) {
			return visibleIndex + 1 < _visibleRows.Count && visibleIndex >= -1 ? visibleIndex + 1 : GridControl.InvalidRowHandle;
		}

		/// <summary>The visible index before the given one, or InvalidRowHandle at the start.</summary>
		public int GetPrevVisibleRow(int visibleIndex) {
			return visibleIndex - 1 >= 0 && visibleIndex - 1 < _visibleRows.Count ? visibleIndex - 1 : GridControl.InvalidRowHandle;
		}

		// ---- groups ----

		public int GetRowLevel(int rowHandle) {
			if (IsGroupRow(rowHandle)) return _groups[-rowHandle - 1].Level;
			return IsDataRow(rowHandle) ? _groupLevels : 0;
		}

		public object GetGroupRowValue(int rowHandle) {
			return IsGroupRow(rowHandle) ? _groups[-rowHandle - 1].Value : null;
		}

		public object GetGroupRowValue(int rowHandle, GridColumn column) {
			if (!IsGroupRow(rowHandle)) return null;
			for (var group = _groups[-rowHandle - 1]; group != null; group = group.Parent) {
				if (group.Column == column) return group.Value;
			}
			return null;
		}

		public string GetGroupRowDisplayText(int rowHandle) {
			if (!IsGroupRow(rowHandle)) return string.Empty;
			var group = _groups[-rowHandle - 1];
			return group.Column.GetCaption() + ": " + GetColumnDisplayText(group.Column, group.FirstListIndex, group.Value);
		}

		public GridColumn GetGroupRowColumn(int rowHandle) {
			return IsGroupRow(rowHandle) ? _groups[-rowHandle - 1].Column : null;
		}

		public int GetChildRowCount(int rowHandle) {
			return IsGroupRow(rowHandle) ? _groups[-rowHandle - 1].Children.Count : 0;
		}

		public bool GetRowExpanded(int rowHandle) {
			return IsGroupRow(rowHandle) && _groups[-rowHandle - 1].Expanded;
		}

		public void SetRowExpanded(int rowHandle, bool expanded) {
			if (!IsGroupRow(rowHandle)) return;
			var group = _groups[-rowHandle - 1];
			group.Expanded = expanded;
			_expandedGroups[group.Key.ToString()] = expanded;
			BuildVisibleRows();
			OnRowsChanged();
		}

		public void ExpandAllGroups() {
			SetAllExpanded(true);
		}

		private void SetAllExpanded(bool expanded) {
			foreach (var group in _groups) {
				group.Expanded = expanded;
				_expandedGroups[group.Key.ToString()] = expanded;
			}
			BuildVisibleRows();
			OnRowsChanged();
		}

		// ---- cell values ----

		public object GetRowCellValue(int rowHandle, GridColumn column) {
			if (column == null) return null;
			if (IsGroupRow(rowHandle)) return GetGroupRowValue(rowHandle, column);
			var index = GetDataSourceRowIndex(rowHandle);
			return index < 0 ? null : GetListSourceRowCellValue(index, column);
		}

		public object GetRowCellValue(int rowHandle, string fieldName) {
			var column = Columns.ColumnByFieldName(fieldName);
			return column != null ? GetRowCellValue(rowHandle, column) : GetMemberValue(GetRow(rowHandle), fieldName);
		}

		public object GetFocusedRowCellValue(GridColumn column) {
			return GetRowCellValue(_focusedRowHandle, column);
		}

		public object GetFocusedRowCellValue(string fieldName) {
			return GetRowCellValue(_focusedRowHandle, fieldName);
		}

		public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column) {
			if (listSourceRowIndex < 0 || listSourceRowIndex >= _list.Count) return null;
			var row = _list[listSourceRowIndex];
			if (column.UnboundType != UnboundColumnType.Bound) {
				var e = new CustomColumnDataEventArgs(column, listSourceRowIndex, row, null, true);
				CustomUnboundColumnData?.Invoke(this, e);
				return e.Value;
			}
			return GetMemberValue(row, column.FieldName);
		}

		public void SetRowCellValue(int rowHandle, GridColumn column, object value) {
			var index = GetDataSourceRowIndex(rowHandle);
			if (index < 0 || column == null) return;
			var row = _list[index];
			if (column.UnboundType != UnboundColumnType.Bound) {
				CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, index, row, value, false));
			} else {
				var property = FindProperty(row, column.FieldName);
				if (property != null && !property.IsReadOnly) property.SetValue(row, value);
			}
			RefreshRow(rowHandle);
		}

		public void SetRowCellValue(int rowHandle, string fieldName, object value) {
			SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value);
		}

		/// <summary>The text a cell shows: its editor's display text, made over by CustomColumnDisplayText.</summary>
		public string GetRowCellDisplayText(int rowHandle, GridColumn column) {
			if (column == null) return string.Empty;
			var value = GetRowCellValue(rowHandle, column);
			return GetColumnDisplayText(column, GetDataSourceRowIndex(rowHandle), value);
		}

		public string GetRowCellDisplayText(int rowHandle, string fieldName) {
			return GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));
		}

		internal string GetColumnDisplayText(GridColumn column, int listSourceRowIndex, object value) {
			string text;
			if (column.ColumnEdit != null) {
				text = column.ColumnEdit.GetDisplayText(value);
			} else {
				text = value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
			}
			var handler = CustomColumnDisplayText;
			if (handler != null) {
				var e = new CustomColumnDisplayTextEventArgs(column, listSourceRowIndex, value, text);
				handler(this, e);
				text = e.DisplayText;
			}
			return text ?? string.Empty;
		}

		// ---- focus and selection ----

		/// <summary>The selected row handles, in shown order (the focused row when nothing is selected in single-select mode).</summary>
		public int[] GetSelectedRows() {
			if (!OptionsSelection.MultiSelect) {
				return IsValidRowHandle(_focusedRowHandle) ? new[] { _focusedRowHandle } : new int[0];
			}
			return _visibleRows.Where(_selectedRows.Contains).Concat(_selectedRows.Where(x => !_visibleRows.Contains(x))).ToArray();
		}

		public void SelectRow(int rowHandle) {
			if (!IsValidRowHandle(rowHandle)) return;
			if (!OptionsSelection.MultiSelect) {
				FocusedRowHandle = rowHandle;
				return;
			}
			if (_selectedRows.Add(rowHandle)) OnSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle));
		}

		public void SelectAll() {
			if (!OptionsSelection.MultiSelect) return;
			var changed = false;
			foreach (var handle in _visibleRows) changed |= _selectedRows.Add(handle);
			if (changed) OnSelectionChanged(new SelectionChangedEventArgs());
		}

		public void ClearSelection() {
			if (_selectedRows.Count == 0) return;
			_selectedRows.Clear();
			OnSelectionChanged(new SelectionChangedEventArgs());
		}

		/// <summary>Selects exactly the given rows (used when the user clicks rows on screen).</summary>
		protected internal void SetSelection(IEnumerable<int> rowHandles) {
			var wanted = new HashSet<int>(rowHandles.Where(IsValidRowHandle));
			if (wanted.SetEquals(_selectedRows)) return;
			_selectedRows.Clear();
			_selectedRows.UnionWith(wanted);
			OnSelectionChanged(new SelectionChangedEventArgs());
		}

		public void MoveFirst() {
			FocusedRowHandle = GetVisibleRowHandle(0);
		}

		public void MoveLast() {
			FocusedRowHandle = GetVisibleRowHandle(_visibleRows.Count - 1);
		}

		public void MoveNext() {
			var next = GetNextVisibleRow(GetVisibleIndex(_focusedRowHandle));
			if (next != GridControl.InvalidRowHandle) FocusedRowHandle = GetVisibleRowHandle(next);
		}

		protected void SetFocusedRowHandle(int rowHandle, bool fromCode) {
			if (!IsValidRowHandle(rowHandle)) rowHandle = GridControl.InvalidRowHandle;
			if (_focusedRowHandle == rowHandle) return;
			var previous = _focusedRowHandle;
			_focusedRowHandle = rowHandle;
			_focusedRow = GetRow(rowHandle);
			if (!OptionsSelection.MultiSelect) {
				_selectedRows.Clear();
				if (rowHandle != GridControl.InvalidRowHandle) _selectedRows.Add(rowHandle);
			}
			OnFocusedCellChanged();
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, rowHandle));
			if (!OptionsSelection.MultiSelect) OnSelectionChanged(new SelectionChangedEventArgs());
		}

		protected virtual void OnSelectionChanged(SelectionChangedEventArgs e) {
			SelectionChanged?.Invoke(this, e);
		}

		/// <summary>Shows the focused row or column anew on screen.</summary>
		protected virtual void OnFocusedCellChanged() {
		}

		// ---- data ----

		public override void RefreshData() {
			if (IsDataUpdateLocked || _refreshing) return;
			_refreshing = true;
			int newFocus;
			bool sameFocus;
			var oldCount = _dataRows.Count;
			var hadSelection = _selectedRows.Count > 0;
			try {
				var previous = _focusedRowHandle;
				var focusedRow = _focusedRow;
				var focusedGroupKey = IsGroupRow(previous) ? _groups[-previous - 1].Key : null;
				var selected = _selectedRows.Select(x => IsGroupRow(x) ? (object)_groups[-x - 1].Key : GetRow(x)).Where(x => x != null).ToList();
				LoadList();
				BuildDataRows();
				BuildVisibleRows();
				_selectedRows.Clear();
				foreach (var item in selected) {
					var handle = item is GroupKey ? FindGroup((GroupKey)item) : FindRow(item);
					if (handle != GridControl.InvalidRowHandle) _selectedRows.Add(handle);
				}
				newFocus = focusedGroupKey != null ? FindGroup(focusedGroupKey) : focusedRow != null ? FindRow(focusedRow) : GridControl.InvalidRowHandle;
				if (newFocus == GridControl.InvalidRowHandle && _visibleRows.Count > 0) newFocus = _visibleRows[0];
				// The same row keeping the same handle is no focus change; anything else is reported below.
				sameFocus = newFocus == previous && (focusedGroupKey != null || Equals(GetRow(newFocus), focusedRow));
				_focusedRowHandle = sameFocus ? newFocus : GridControl.InvalidRowHandle;
				_focusedRow = GetRow(_focusedRowHandle);
				if (!OptionsSelection.MultiSelect) {
					_selectedRows.Clear();
					if (sameFocus && newFocus != GridControl.InvalidRowHandle) _selectedRows.Add(newFocus);
				}
			} finally {
				_refreshing = false;
			}
			OnRowsChanged();
			// The rows behind a selection were reloaded (or are gone): the selection is reported anew (a single-select view
			// reports it with the focus).
			if (hadSelection && OptionsSelection.MultiSelect) OnSelectionChanged(new SelectionChangedEventArgs());
			if (!sameFocus) SetFocusedRowHandle(newFocus, true);
			if (oldCount != _dataRows.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Repaints one row (its values were changed in the data source).</summary>
		public virtual void RefreshRow(int rowHandle) {
			Invalidate();
		}

		/// <summary>Runs the row filter again (CustomRowFilter handlers decide anew).</summary>
		public void RefreshFilter() {
			RefreshData();
		}

		public void ClearSorting() {
			foreach (var column in Columns) {
				column.SortOrderInternal(ColumnSortOrder.None);
			}
			RefreshData();
		}

		protected override void PopulateColumnsCore() {
			var properties = GetItemProperties();
			if (properties == null) return;
			var index = 0;
			foreach (PropertyDescriptor property in properties) {
				if (!property.IsBrowsable || Columns.ColumnByFieldName(property.Name) != null) continue;
				// The caption is the property's DisplayName as it stands, so a plain property
				// keeps its name (UnitPrice stays UnitPrice). Without a DisplayName attribute,
				// DevExpress splits a camel-case field name into words (UnitPrice gives Unit
				// Price).
				var column = new GridColumn { FieldName = property.Name, Caption = property.DisplayName };
				Columns.Add(column);
				column.VisibleIndex = index++;
			}
		}

		protected internal override void OnDataSourceChanged() {
			if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumnsCore();
			RefreshData();
			base.OnDataSourceChanged();
			DataManagerReset?.Invoke(this, EventArgs.Empty);
		}

		protected internal virtual void OnColumnChanged(GridColumn column, bool layout) {
			if (layout) LayoutChanged();
			else Invalidate();
		}

		protected internal virtual void OnColumnSortOrGroupChanged(GridColumn column) {
			if (!IsLoading) RefreshData();
		}

		protected internal virtual void OnColumnsChanged() {
			if (!IsLoading) LayoutChanged();
		}

		protected internal abstract void BestFitColumn(GridColumn column);

		protected virtual ColumnViewOptionsView CreateOptionsView() {
			return new ColumnViewOptionsView();
		}

		/// <summary>Called when the shown rows changed (count, order, grouping).</summary>
		protected virtual void OnRowsChanged() {
			LayoutChanged();
		}

		protected override void OnLoaded() {
			RefreshData();
			base.OnLoaded();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && _boundList != null) {
				_boundList.ListChanged -= BoundList_ListChanged;
				_boundList = null;
			}
			base.Dispose(disposing);
		}

		private void LoadList() {
			object source = DataSource;
			var listSource = source as IListSource;
			if (listSource != null) source = listSource.GetList();
			var bindingList = source as IBindingList;
			if (!ReferenceEquals(bindingList, _boundList)) {
				if (_boundList != null) _boundList.ListChanged -= BoundList_ListChanged;
				_boundList = bindingList;
				if (_boundList != null) _boundList.ListChanged += BoundList_ListChanged;
			}
			var list = source as IList;
			if (list != null) {
				_list = list;
				return;
			}
			var rows = new ArrayList();
			var enumerable = source as IEnumerable;
			if (enumerable != null && !(source is string)) {
				foreach (var row in enumerable) rows.Add(row);
			}
			_list = rows;
		}

		private PropertyDescriptorCollection GetItemProperties() {
			object source = DataSource;
			var listSource = source as IListSource;
			if (listSource != null) source = listSource.GetList();
			var typed = source as ITypedList;
			if (typed != null) return typed.GetItemProperties(null);
			var list = source as IList;
			if (list != null && list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
			if (source == null) return null;
			var itemType = source.GetType().GetInterfaces().Where(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(x => x.GetGenericArguments()[0]).FirstOrDefault();
			return itemType != null ? TypeDescriptor.GetProperties(itemType) : null;
		}

		private void BoundList_ListChanged(object sender, ListChangedEventArgs e) {
			if (e.ListChangedType == ListChangedType.ItemChanged && SortedColumns.Length == 0 && GroupedColumns.Length == 0 && CustomRowFilter == null) {
				RefreshRow(GetRowHandle(e.NewIndex));
				return;
			}
			if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted) {
				return;
			}
			RefreshData();
			if (e.ListChangedType == ListChangedType.Reset) DataManagerReset?.Invoke(this, EventArgs.Empty);
		}

		private void BuildDataRows() {
			var rows = new List<int>(_list.Count);
			var filter = CustomRowFilter;
			for (var i = 0; i < _list.Count; i++) {
				if (filter != null) {
					var e = new RowFilterEventArgs(i);
					filter(this, e);
					if (e.Handled && !e.Visible) continue;
				}
				rows.Add(i);
			}
			var order = GroupedColumns.Select(x => new SortKey(x, x.SortOrder == ColumnSortOrder.Descending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending))
				.Concat(SortedColumns.Where(x => x.GroupIndex < 0).Select(x => new SortKey(x, x.SortOrder))).ToList();
			if (order.Count > 0) {
				var cache = new Dictionary<long, object>();
				Comparison<int> compare = (a, b) => {
					foreach (var key in order) {
						var result = CompareRows(key.Column, key.Order, a, b, cache);
						if (result != 0) return key.Order == ColumnSortOrder.Descending ? -result : result;
					}
					return a.CompareTo(b);
				};
				rows.Sort(compare);
			}
			_dataRows = rows;
			_listIndexToHandle.Clear();
			for (var handle = 0; handle < rows.Count; handle++) _listIndexToHandle[rows[handle]] = handle;
			BuildGroups();
		}

		private int CompareRows(GridColumn column, ColumnSortOrder order, int a, int b, Dictionary<long, object> cache) {
			var columnIndex = Columns.IndexOf(column);
			object va = GetSortValue(column, a, cache, columnIndex), vb = GetSortValue(column, b, cache, columnIndex);
			if (column.SortMode == ColumnSortMode.Custom) {
				var handler = CustomColumnSort;
				if (handler != null) {
					var e = new CustomColumnSortEventArgs(column, va, vb, a, b, _list[a], _list[b], order);
					handler(this, e);
					if (e.Handled) return e.Result;
				}
			}
			if (column.SortMode == ColumnSortMode.DisplayText) {
				return string.Compare(GetColumnDisplayText(column, a, va), GetColumnDisplayText(column, b, vb), StringComparison.CurrentCulture);
			}
			return CompareValues(va, vb);
		}

		private object GetSortValue(GridColumn column, int listIndex, Dictionary<long, object> cache, int columnIndex) {
			var key = ((long)columnIndex << 32) | (uint)listIndex;
			object value;
			if (!cache.TryGetValue(key, out value)) {
				value = !string.IsNullOrEmpty(column.FieldNameSortGroup) && column.FieldNameSortGroup != column.FieldName && column.UnboundType == UnboundColumnType.Bound
					? GetMemberValue(_list[listIndex], column.FieldNameSortGroup)
					: GetListSourceRowCellValue(listIndex, column);
				cache[key] = value;
			}
			return value;
		}

		internal static int CompareValues(object a, object b) {
			if (a == null || a == DBNull.Value) return b == null || b == DBNull.Value ? 0 : -1;
			if (b == null || b == DBNull.Value) return 1;
			if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.CurrentCulture);
			var comparable = a as IComparable;
			if (comparable != null && a.GetType() == b.GetType()) return comparable.CompareTo(b);
			try {
				if (comparable != null) return comparable.CompareTo(Convert.ChangeType(b, a.GetType()));
			} catch (InvalidCastException) {
			} catch (FormatException) {
			} catch (ArgumentException) {
			}
			return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
		}

		// ---- grouping ----

		private int _groupLevels;

		private void BuildGroups() {
			_groups.Clear();
			var grouped = GroupedColumns;
			_groupLevels = grouped.Length;
			if (grouped.Length == 0) return;
			BuildGroupLevel(null, grouped, 0, 0, _dataRows.Count);
		}

		private void BuildGroupLevel(GroupRow parent, GridColumn[] grouped, int level, int start, int end) {
			var column = grouped[level];
			var i = start;
			while (i < end) {
				var value = GetListSourceRowCellValue(_dataRows[i], column);
				var j = i + 1;
				while (j < end && GroupValuesEqual(column, GetListSourceRowCellValue(_dataRows[j], column), value, _dataRows[j], _dataRows[i], _list[_dataRows[j]], _list[_dataRows[i]])) j++;
				var group = new GroupRow {
					Handle = -(_groups.Count + 1),
					Column = column,
					Value = value,
					Level = level,
					Parent = parent,
					FirstListIndex = _dataRows[i],
					DataCount = j - i
				};
				group.Key = new GroupKey(parent?.Key, column, value);
				bool expanded;
				// A group whose key has never been expanded or collapsed starts expanded here.
				// DevExpress starts group rows collapsed unless
				// OptionsBehavior.AutoExpandAllGroups is set.
				group.Expanded = !_expandedGroups.TryGetValue(group.Key.ToString(), out expanded) || expanded;
				_groups.Add(group);
				parent?.Children.Add(group.Handle);
				if (level + 1 < grouped.Length) {
					BuildGroupLevel(group, grouped, level + 1, i, j);
				} else {
					for (var k = i; k < j; k++) group.Children.Add(k);
				}
				i = j;
			}
		}

		/// <summary>Whether two rows (their values of a grouped column, list indexes and objects) fall into one group.</summary>
		protected virtual bool GroupValuesEqual(GridColumn column, object value1, object value2, int listIndex1, int listIndex2, object row1, object row2) {
			return Equals(value1, value2);
		}

		private int FindGroup(GroupKey key) {
			foreach (var group in _groups) {
				if (group.Key.ToString() == key.ToString()) return group.Handle;
			}
			return GridControl.InvalidRowHandle;
		}

		private void BuildVisibleRows() {
			var rows = new List<int>(_dataRows.Count + _groups.Count);
			if (_groups.Count == 0) {
				for (var handle = 0; handle < _dataRows.Count; handle++) rows.Add(handle);
			} else {
				foreach (var group in _groups.Where(x => x.Parent == null)) AddGroup(rows, group);
			}
			_visibleRows = rows;
		}

		private void AddGroup(List<int> rows, GroupRow group) {
			rows.Add(group.Handle);
			if (!group.Expanded) return;
			foreach (var child in group.Children) {
				if (child < 0) AddGroup(rows, _groups[-child - 1]);
				else rows.Add(child);
			}
		}

		// ---- helpers ----

		/// <summary>A field of a row object (a dotted path reads nested fields).</summary>
		internal static object GetMemberValue(object row, string fieldName) {
			if (row == null || string.IsNullOrEmpty(fieldName)) return null;
			var value = row;
			foreach (var part in fieldName.Split('.')) {
				if (value == null) return null;
				var property = FindProperty(value, part);
				if (property == null) return null;
				value = property.GetValue(value);
			}
			return value;
		}

		private static PropertyDescriptor FindProperty(object row, string name) {
			return row == null || string.IsNullOrEmpty(name) ? null : TypeDescriptor.GetProperties(row).Find(name, false);
		}

		private struct SortKey {
			public SortKey(GridColumn column, ColumnSortOrder order) {
				Column = column;
				Order = order;
			}

			public GridColumn Column { get; }
			public ColumnSortOrder Order { get; }
		}

		private class GroupRow {
			public int Handle;
			public GridColumn Column;
			public object Value;
			public int Level;
			public int FirstListIndex;
			public int DataCount;
			public bool Expanded;
			public GroupRow Parent;
			public GroupKey Key;
			public readonly List<int> Children = new List<int>();
		}

		private class GroupKey {
			private readonly string _text;

			public GroupKey(GroupKey parent, GridColumn column, object value) {
				_text = (parent != null ? parent + "|" : string.Empty) + column.FieldName + "=" + Convert.ToString(value);
			}

			public override string ToString() {
				return _text;
			}
		}
	}
}
