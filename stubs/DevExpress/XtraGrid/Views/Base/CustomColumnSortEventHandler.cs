// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a view's CustomColumnSort.

namespace DevExpress.XtraGrid.Views.Base {
	public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
}
