// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarGroupCollection (DevExpress WinForms is not served by any registry).
// The groups of a nav bar, in display order.

using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar {
	public class NavBarGroupCollection : Collection<NavBarGroup> {
		private readonly NavBarControl _navBar;

		public NavBarGroupCollection(NavBarControl navBar) {
			_navBar = navBar;
		}

		public NavBarGroup Add() {
			var group = new NavBarGroup();
			Add(group);
			return group;
		}

		public void AddRange(NavBarGroup[] groups) {
			foreach (var group in groups) Add(group);
		}

		protected override void InsertItem(int index, NavBarGroup item) {
			item.NavBar = _navBar;
			base.InsertItem(index, item);
			_navBar.OnElementChanged();
		}

		protected override void RemoveItem(int index) {
			this[index].NavBar = null;
			base.RemoveItem(index);
			_navBar.OnElementChanged();
		}

		protected override void ClearItems() {
			foreach (var group in this) group.NavBar = null;
			base.ClearItems();
			_navBar.OnElementChanged();
		}
	}
}
