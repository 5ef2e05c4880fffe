// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarLinkEventArgs (DevExpress WinForms is not served by any registry).
// A nav bar link was clicked.

using System;

namespace DevExpress.XtraNavBar {
	public class NavBarLinkEventArgs : EventArgs {
		public NavBarLinkEventArgs(NavBarItemLink link) {
			Link = link;
		}

		public NavBarItemLink Link { get; }
	}
}
