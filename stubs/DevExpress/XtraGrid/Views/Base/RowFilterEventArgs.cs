// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.RowFilterEventArgs (DevExpress WinForms is not served by any registry).
// Asks whether one row of the data source is shown: set Visible and Handled to decide it.

using System;

namespace DevExpress.XtraGrid.Views.Base {
	public class RowFilterEventArgs : EventArgs {
		public RowFilterEventArgs(int listSourceRow) {
			ListSourceRow = listSourceRow;
			Visible = true;
		}

		public int ListSourceRow { get; }
		public bool Visible { get; set; }
		public bool Handled { get; set; }
	}
}
