// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarItemLinkCollection (DevExpress WinForms is not served by any registry).
// The links of a nav bar group, in display order.

using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar {
	public class NavBarItemLinkCollection : Collection<NavBarItemLink> {
		private readonly NavBarGroup _group;

		public NavBarItemLinkCollection(NavBarGroup group) {
			_group = group;
		}

		public NavBarItemLink Add(NavBarItem item) {
			var link = new NavBarItemLink(item);
			Add(link);
			return link;
		}

		public void AddRange(NavBarItemLink[] links) {
			foreach (var link in links) Add(link);
		}

		protected override void InsertItem(int index, NavBarItemLink item) {
			item.Group = _group;
			base.InsertItem(index, item);
			_group.NavBar?.OnElementChanged();
		}

		protected override void RemoveItem(int index) {
			var link = this[index];
			link.Item.Links.Remove(link);
			base.RemoveItem(index);
			_group.NavBar?.OnElementChanged();
		}

		protected override void ClearItems() {
			foreach (var link in this) link.Item.Links.Remove(link);
			base.ClearItems();
			_group.NavBar?.OnElementChanged();
		}
	}
}
