// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarGroupEventArgs (DevExpress WinForms is not served by any registry).
// Something happened to a nav bar group (it became active, expanded or collapsed).

using System;

namespace DevExpress.XtraNavBar {
	public class NavBarGroupEventArgs : EventArgs {
		public NavBarGroupEventArgs(NavBarGroup group) {
			Group = group;
		}

		public NavBarGroup Group { get; }
	}
}
