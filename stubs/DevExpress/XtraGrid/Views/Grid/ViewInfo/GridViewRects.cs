// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewRects (DevExpress WinForms is not served by any registry).
// The areas of a grid view on screen: Rows is where rows are shown (below the column headers).

using System.Drawing;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
	public class GridViewRects {
		public GridViewRects(Rectangle bounds, Rectangle columnPanel, Rectangle rows) {
			Bounds = bounds;
			ColumnPanel = columnPanel;
			Rows = rows;
		}

		public Rectangle Bounds { get; }
		public Rectangle ColumnPanel { get; }
		public Rectangle Rows { get; }
	}
}
