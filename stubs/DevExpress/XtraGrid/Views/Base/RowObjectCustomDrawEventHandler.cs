// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a view's CustomDrawGroupRow.

namespace DevExpress.XtraGrid.Views.Base {
	public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
}
