// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs (DevExpress WinForms is not served by any registry).
// Compares two rows for a column whose SortMode is Custom: set Result (<0, 0, >0) and Handled.

using System;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base {
	public class CustomColumnSortEventArgs : EventArgs {
		public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, int listSourceRowIndex1, int listSourceRowIndex2, object rowObject1, object rowObject2, ColumnSortOrder sortOrder) {
			Column = column;
			Value1 = value1;
			Value2 = value2;
			ListSourceRowIndex1 = listSourceRowIndex1;
			ListSourceRowIndex2 = listSourceRowIndex2;
			RowObject1 = rowObject1;
			RowObject2 = rowObject2;
			SortOrder = sortOrder;
		}

		public GridColumn Column { get; }
		public object Value1 { get; }
		public object Value2 { get; }
		public int ListSourceRowIndex1 { get; }
		public int ListSourceRowIndex2 { get; }
		public object RowObject1 { get; }
		public object RowObject2 { get; }
		public ColumnSortOrder SortOrder { get; }
		public int Result { get; set; }
		public bool Handled { get; set; }
	}
}
