// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.FixedStyle (DevExpress WinForms is not served by any registry).
// Whether a grid column stays fixed while scrolling.

namespace DevExpress.XtraGrid.Columns {
	public enum FixedStyle {
		None,
		Left,
		Right
	}
}
