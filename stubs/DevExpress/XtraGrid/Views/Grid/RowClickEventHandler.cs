// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.RowClickEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a grid view's RowClick.

namespace DevExpress.XtraGrid.Views.Grid {
	public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
}
