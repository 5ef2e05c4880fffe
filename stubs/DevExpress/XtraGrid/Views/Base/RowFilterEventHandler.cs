// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.RowFilterEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a view's CustomRowFilter.

namespace DevExpress.XtraGrid.Views.Base {
	public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
}
