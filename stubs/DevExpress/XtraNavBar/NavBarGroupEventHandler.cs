// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarGroupEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a nav bar group event.

namespace DevExpress.XtraNavBar {
	public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);
}
