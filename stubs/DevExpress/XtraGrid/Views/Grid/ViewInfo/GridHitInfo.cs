// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo (DevExpress WinForms is not served by any registry).
// What part of a grid view a point is over: a row (and cell), a column header, or nothing.

using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
	public class GridHitInfo {
		public GridHitInfo() {
			RowHandle = GridControl.InvalidRowHandle;
		}

		public GridHitInfo(Point hitPoint, GridHitTest hitTest, int rowHandle, GridColumn column) {
			HitPoint = hitPoint;
			HitTest = hitTest;
			RowHandle = rowHandle;
			Column = column;
		}

		public Point HitPoint { get; }
		public GridHitTest HitTest { get; }
		public int RowHandle { get; }
		public GridColumn Column { get; }

		public bool InRow {
			get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; }
		}

		public bool InColumnPanel {
			get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel; }
		}

		public bool IsValid {
			get { return HitTest != GridHitTest.None; }
		}
	}
}
