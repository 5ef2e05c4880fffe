// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a grid view's PopupMenuShowing.

namespace DevExpress.XtraGrid.Views.Grid {
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
