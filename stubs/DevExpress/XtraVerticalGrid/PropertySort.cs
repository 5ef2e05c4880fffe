// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.PropertySort (DevExpress WinForms is not served by any registry).
// Row order of a property grid.

namespace DevExpress.XtraVerticalGrid {
	public enum PropertySort {
		NoSort,
		Alphabetical,
		Categorized,
		CategorizedAlphabetical
	}
}
