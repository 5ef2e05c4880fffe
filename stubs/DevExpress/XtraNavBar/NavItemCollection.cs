// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavItemCollection (DevExpress WinForms is not served by any registry).
// The items of a nav bar (groups show them through their links).

using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar {
	public class NavItemCollection : Collection<NavBarItem> {
		private readonly NavBarControl _navBar;

		public NavItemCollection(NavBarControl navBar) {
			_navBar = navBar;
		}

		public NavBarItem Add() {
			var item = new NavBarItem();
			Add(item);
			return item;
		}

		public void AddRange(NavBarItem[] items) {
			foreach (var item in items) Add(item);
		}

		protected override void InsertItem(int index, NavBarItem item) {
			item.NavBar = _navBar;
			base.InsertItem(index, item);
		}

		protected override void RemoveItem(int index) {
			var item = this[index];
			foreach (var link in item.Links.ToArray()) link.Group?.ItemLinks.Remove(link);
			item.NavBar = null;
			base.RemoveItem(index);
			_navBar.OnElementChanged();
		}

		protected override void ClearItems() {
			foreach (var item in this) {
				foreach (var link in item.Links.ToArray()) link.Group?.ItemLinks.Remove(link);
				item.NavBar = null;
			}
			base.ClearItems();
			_navBar.OnElementChanged();
		}
	}
}
