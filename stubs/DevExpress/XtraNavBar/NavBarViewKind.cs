// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarViewKind (DevExpress WinForms is not served by any registry).
// How a nav bar draws its groups.

namespace DevExpress.XtraNavBar {
	public enum NavBarViewKind {
		Default,
		ExplorerBar,
		SideBar,
		NavigationPane
	}
}
