// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo (DevExpress WinForms is not served by any registry).
// A snapshot of how a grid view is laid out: its areas and the rows now on screen.

using System.Collections.Generic;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
	public class GridViewInfo {
		public GridViewInfo(GridView view, GridViewRects viewRects, List<GridRowInfo> rowsInfo) {
			View = view;
			ViewRects = viewRects;
			RowsInfo = rowsInfo;
		}

		public GridView View { get; }
		public GridViewRects ViewRects { get; }
		public List<GridRowInfo> RowsInfo { get; }
	}
}
