// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a grid view's RowStyle.

namespace DevExpress.XtraGrid.Views.Grid {
	public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
}
