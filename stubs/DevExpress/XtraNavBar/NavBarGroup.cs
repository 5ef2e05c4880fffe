// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarGroup (DevExpress WinForms is not served by any registry).
// A group of a nav bar: a caption over the links of its items; collapsed, only the caption shows.

using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraNavBar {
	public class NavBarGroup : NavElement {
		private bool _expanded = true;

		public NavBarGroup() {
			ItemLinks = new NavBarItemLinkCollection(this);
		}

		public NavBarGroup(string caption) : this() {
			Caption = caption;
		}

		public NavBarItemLinkCollection ItemLinks { get; }

		public bool Expanded {
			get { return _expanded; }
			set {
				if (_expanded == value) return;
				_expanded = value;
				OnChanged();
				NavBar?.OnGroupExpandedChanged(this);
			}
		}

		public List<NavBarItemLink> VisibleItemLinks {
			get { return ItemLinks.Where(x => x.Visible).ToList(); }
		}

		public NavBarItemLink AddItem() {
			var item = new NavBarItem();
			NavBar?.Items.Add(item);
			return ItemLinks.Add(item);
		}

		/// <summary>Selects the link of this group (nav bars that select links show it highlighted).</summary>
		public NavBarItemLink SelectedLink {
			get { return NavBar != null && NavBar.SelectedLink != null && NavBar.SelectedLink.Group == this ? NavBar.SelectedLink : null; }
			set { if (NavBar != null) NavBar.SelectedLink = value; }
		}
	}
}
