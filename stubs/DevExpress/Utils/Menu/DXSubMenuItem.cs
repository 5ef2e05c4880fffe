// Stand-in for the DevExpress type DevExpress.Utils.Menu.DXSubMenuItem (DevExpress WinForms is not served by any registry).
// A menu entry that holds further entries.

namespace DevExpress.Utils.Menu {
	public class DXSubMenuItem : DXMenuItem {
		public DXSubMenuItem() {
		}

		public DXSubMenuItem(string caption) : base(caption) {
		}

		public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
	}
}
