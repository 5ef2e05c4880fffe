// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ColumnViewOptionsView (DevExpress WinForms is not served by any registry).
// View settings shared by column views; the grid view's own are in GridOptionsView.

using System;

namespace DevExpress.XtraGrid.Views.Base {
	public class ColumnViewOptionsView {
		public event EventHandler Changed;

		protected void OnChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
