// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarItemLink (DevExpress WinForms is not served by any registry).
// The place of a nav bar item in one group.

namespace DevExpress.XtraNavBar {
	public class NavBarItemLink {
		public NavBarItemLink(NavBarItem item) {
			Item = item;
			item.Links.Add(this);
		}

		public NavBarItem Item { get; }
		public NavBarGroup Group { get; internal set; }

		public NavBarControl NavBar {
			get { return Item.NavBar ?? Group?.NavBar; }
		}

		public string Caption {
			get { return Item.Caption; }
		}

		public bool Visible {
			get { return Item.Visible; }
		}

		public bool Enabled {
			get { return Item.Enabled; }
		}

		public int VisibleIndex {
			get { return Group != null ? Group.VisibleItemLinks.IndexOf(this) : -1; }
		}

		public override string ToString() {
			return Caption;
		}
	}
}
