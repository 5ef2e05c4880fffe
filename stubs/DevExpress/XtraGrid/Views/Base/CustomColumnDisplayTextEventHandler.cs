// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a view's CustomColumnDisplayText.

namespace DevExpress.XtraGrid.Views.Base {
	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}
