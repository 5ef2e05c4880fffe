// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarSelectedLinkChangedEventArgs (DevExpress WinForms is not served by any registry).
// The selected link of a nav bar changed.

using System;

namespace DevExpress.XtraNavBar {
	public class NavBarSelectedLinkChangedEventArgs : EventArgs {
		public NavBarSelectedLinkChangedEventArgs(NavBarGroup group, NavBarItemLink link) {
			Group = group;
			Link = link;
		}

		public NavBarGroup Group { get; }
		public NavBarItemLink Link { get; }
	}
}
