// Stand-in for the DevExpress type DevExpress.XtraGrid.ColumnSortMode (DevExpress WinForms is not served by any registry).
// What a grid column sorts by.

namespace DevExpress.XtraGrid {
	public enum ColumnSortMode {
		Default,
		Value,
		DisplayText,
		Custom
	}
}
