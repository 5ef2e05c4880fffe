// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo (DevExpress WinForms is not served by any registry).
// One cell as painted: its row, column, bounds and the view info of its editor.

using System.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
	public class GridCellInfo {
		public GridCellInfo(int rowHandle, GridColumn column, Rectangle bounds, BaseEditViewInfo viewInfo) {
			RowHandle = rowHandle;
			Column = column;
			Bounds = bounds;
			ViewInfo = viewInfo;
		}

		public int RowHandle { get; }
		public GridColumn Column { get; }
		public Rectangle Bounds { get; }
		public BaseEditViewInfo ViewInfo { get; }
		public object CellValue { get { return ViewInfo.EditValue; } }
	}
}
