// Stand-in for the DevExpress type DevExpress.Utils.Menu.MenuViewType (DevExpress WinForms is not served by any registry).
// How a DXPopupMenu is shown.

namespace DevExpress.Utils.Menu {
	public enum MenuViewType {
		Default,
		Menu,
		Toolbar,
		RibbonMiniToolbar
	}
}
