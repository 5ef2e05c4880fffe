// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs (DevExpress WinForms is not served by any registry).
// The user changed the value of a property grid row.

using System;

namespace DevExpress.XtraVerticalGrid.Events {
	public class CellValueChangedEventArgs : EventArgs {
		public CellValueChangedEventArgs(string fieldName, object value) {
			FieldName = fieldName;
			Value = value;
		}

		public string FieldName { get; }
		public object Value { get; }
	}
}
