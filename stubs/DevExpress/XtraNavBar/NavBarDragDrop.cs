// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarDragDrop (DevExpress WinForms is not served by any registry).
// Drag-and-drop of nav bar links.

namespace DevExpress.XtraNavBar {
	public enum NavBarDragDrop {
		Default,
		None,
		AllowDrag,
		AllowDrop
	}
}
