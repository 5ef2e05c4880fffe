// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest (DevExpress WinForms is not served by any registry).
// What part of a grid view a point is over.

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
	public enum GridHitTest {
		None,
		Row,
		RowCell,
		Column,
		ColumnPanel,
		EmptyRow,
		GroupPanel,
		RowIndicator
	}
}
