// Stand-in for the DevExpress type DevExpress.Data.SelectionChangedEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a view's SelectionChanged.

namespace DevExpress.Data {
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
