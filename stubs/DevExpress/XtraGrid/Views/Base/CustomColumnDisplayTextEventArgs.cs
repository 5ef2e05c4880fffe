// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs (DevExpress WinForms is not served by any registry).
// Lets a handler replace the text a cell shows.

using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base {
	public class CustomColumnDisplayTextEventArgs : EventArgs {
		public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText) {
			Column = column;
			ListSourceRowIndex = listSourceRowIndex;
			Value = value;
			DisplayText = displayText;
		}

		public GridColumn Column { get; }
		public int ListSourceRowIndex { get; }
		public object Value { get; }
		public string DisplayText { get; set; }
	}
}
