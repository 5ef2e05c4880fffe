// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a view's FocusedRowChanged.

namespace DevExpress.XtraGrid.Views.Base {
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}
