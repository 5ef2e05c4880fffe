// Stand-in for the DevExpress type DevExpress.Data.ColumnSortOrder (DevExpress WinForms is not served by any registry).
// Sort order of a grid column.

namespace DevExpress.Data {
	public enum ColumnSortOrder {
		None,
		Ascending,
		Descending
	}
}
