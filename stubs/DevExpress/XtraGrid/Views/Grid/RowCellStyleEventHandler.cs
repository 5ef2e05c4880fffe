// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a grid view's RowCellStyle.

namespace DevExpress.XtraGrid.Views.Grid {
	public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
}
