// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.GridColumnCollection (DevExpress WinForms is not served by any registry).
// The columns of a grid view; found by field name with the string indexer or ColumnByFieldName.

using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns {
	public class GridColumnCollection : Collection<GridColumn> {
		private readonly ColumnView _view;

		public GridColumnCollection(ColumnView view) {
			_view = view;
		}

		public GridColumn this[string fieldName] {
			get { return ColumnByFieldName(fieldName); }
		}

		public GridColumn ColumnByFieldName(string fieldName) {
			foreach (var column in this) {
				if (column.FieldName == fieldName) return column;
			}
			return null;
		}

		/// <summary>Adds a new visible column showing the field.</summary>
		public GridColumn AddField(string fieldName) {
			var column = new GridColumn { FieldName = fieldName };
			Add(column);
			// AddField makes the new column visible here, like AddVisible; in DevExpress, AddField
			// adds a hidden column and only AddVisible shows it.
			column.Visible = true;
			return column;
		}

		public GridColumn AddVisible(string fieldName) {
			return AddField(fieldName);
		}

		public GridColumn AddVisible(string fieldName, string caption) {
			var column = AddField(fieldName);
			column.Caption = caption;
			return column;
		}

		public void AddRange(GridColumn[] columns) {
			foreach (var column in columns) Add(column);
		}

		internal int NextVisibleIndex() {
			var max = -1;
			foreach (var column in this) {
				if (column.VisibleIndex > max) max = column.VisibleIndex;
			}
			return max + 1;
		}

		internal int NextSortIndex() {
			var max = -1;
			foreach (var column in this) {
				if (column.SortIndex > max) max = column.SortIndex;
			}
			return max + 1;
		}

		protected override void InsertItem(int index, GridColumn item) {
			item.View = _view;
			base.InsertItem(index, item);
			_view?.OnColumnsChanged();
		}

		protected override void RemoveItem(int index) {
			this[index].View = null;
			base.RemoveItem(index);
			_view?.OnColumnsChanged();
		}

		protected override void SetItem(int index, GridColumn item) {
			this[index].View = null;
			item.View = _view;
			base.SetItem(index, item);
			_view?.OnColumnsChanged();
		}

		protected override void ClearItems() {
			foreach (var column in this) column.View = null;
			base.ClearItems();
			_view?.OnColumnsChanged();
		}
	}
}
