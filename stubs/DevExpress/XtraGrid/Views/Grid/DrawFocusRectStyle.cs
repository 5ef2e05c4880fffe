// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle (DevExpress WinForms is not served by any registry).
// How a grid view draws its focus rectangle.

namespace DevExpress.XtraGrid.Views.Grid {
	public enum DrawFocusRectStyle {
		None,
		CellFocus,
		RowFocus,
		RowFullFocus
	}
}
