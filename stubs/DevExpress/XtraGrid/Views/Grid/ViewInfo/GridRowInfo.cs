// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.GridRowInfo (DevExpress WinForms is not served by any registry).
// One row as laid out on screen: its handle and bounds.

using System.Drawing;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
	public class GridRowInfo {
		public GridRowInfo(int rowHandle, Rectangle bounds) {
			RowHandle = rowHandle;
			Bounds = bounds;
		}

		public int RowHandle { get; }
		public Rectangle Bounds { get; }
	}
}
