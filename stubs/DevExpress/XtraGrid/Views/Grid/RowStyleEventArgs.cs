// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs (DevExpress WinForms is not served by any registry).
// Lets a handler set the appearance of one row; HighPriority makes it win over the selection colours.

using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid {
	public class RowStyleEventArgs : EventArgs {
		public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) {
			RowHandle = rowHandle;
			Appearance = appearance;
		}

		public int RowHandle { get; }
		public AppearanceObject Appearance { get; }
		public bool HighPriority { get; set; }
	}
}
