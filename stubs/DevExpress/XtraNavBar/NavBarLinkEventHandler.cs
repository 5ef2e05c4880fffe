// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarLinkEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a link click.

namespace DevExpress.XtraNavBar {
	public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
}
