// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridMenuType (DevExpress WinForms is not served by any registry).
// Where in a grid view a context menu was asked for.

namespace DevExpress.XtraGrid.Views.Grid {
	public enum GridMenuType {
		User,
		Column,
		Group,
		Summary,
		Row
	}
}
