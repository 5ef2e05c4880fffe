// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a view's CustomUnboundColumnData.

namespace DevExpress.XtraGrid.Views.Base {
	public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}
