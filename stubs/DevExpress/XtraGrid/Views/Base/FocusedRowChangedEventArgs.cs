// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs (DevExpress WinForms is not served by any registry).
// The focused row of a view moved from one row handle to another.

using System;

namespace DevExpress.XtraGrid.Views.Base {
	public class FocusedRowChangedEventArgs : EventArgs {
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) {
			PrevFocusedRowHandle = prevFocusedRowHandle;
			FocusedRowHandle = focusedRowHandle;
		}

		public int PrevFocusedRowHandle { get; }
		public int FocusedRowHandle { get; }
	}
}
