// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarItem (DevExpress WinForms is not served by any registry).
// An entry of a nav bar; it shows in each group that holds a link to it, and raises LinkClicked when one is clicked.

using System.Collections.Generic;

namespace DevExpress.XtraNavBar {
	public class NavBarItem : NavElement {
		private bool _enabled = true;

		public NavBarItem() {
		}

		public NavBarItem(string caption) {
			Caption = caption;
		}

		public event NavBarLinkEventHandler LinkClicked;
		public event NavBarLinkEventHandler LinkPressed;

		public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }

		/// <summary>The links to this item, one per group that shows it.</summary>
		public List<NavBarItemLink> Links { get; } = new List<NavBarItemLink>();

		internal void RaiseLinkClicked(NavBarLinkEventArgs e) {
			LinkPressed?.Invoke(this, e);
			LinkClicked?.Invoke(this, e);
		}
	}
}
