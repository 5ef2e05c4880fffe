// Stand-in for the DevExpress type DevExpress.Utils.Menu.DXMenuItemCollection (DevExpress WinForms is not served by any registry).
// The entries of a popup menu, in display order.

using System.Collections.ObjectModel;

namespace DevExpress.Utils.Menu {
	public class DXMenuItemCollection : Collection<DXMenuItem> {
		public new DXMenuItem Add(DXMenuItem item) {
			base.Add(item);
			return item;
		}
	}
}
