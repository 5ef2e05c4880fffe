// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs (DevExpress WinForms is not served by any registry).
// Gets (IsGetData: set Value) or sets (IsSetData: read Value) the value of an unbound column for one data row.

using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base {
	public class CustomColumnDataEventArgs : EventArgs {
		public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData) {
			Column = column;
			ListSourceRowIndex = listSourceRowIndex;
			Row = row;
			Value = value;
			IsGetData = isGetData;
		}

		public GridColumn Column { get; }
		public int ListSourceRowIndex { get; }
		public object Row { get; }
		public object Value { get; set; }
		public bool IsGetData { get; }

		public bool IsSetData {
			get { return !IsGetData; }
		}
	}
}
