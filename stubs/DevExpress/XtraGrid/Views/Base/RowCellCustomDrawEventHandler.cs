// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a view's CustomDrawCell.

namespace DevExpress.XtraGrid.Views.Base {
	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}
