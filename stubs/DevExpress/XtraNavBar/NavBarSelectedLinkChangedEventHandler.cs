// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarSelectedLinkChangedEventHandler (DevExpress WinForms is not served by any registry).
// Handler of NavBarControl.SelectedLinkChanged.

namespace DevExpress.XtraNavBar {
	public delegate void NavBarSelectedLinkChangedEventHandler(object sender, NavBarSelectedLinkChangedEventArgs e);
}
