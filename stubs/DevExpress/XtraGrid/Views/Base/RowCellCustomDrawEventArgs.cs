// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs (DevExpress WinForms is not served by any registry).
// Lets a handler paint one cell itself: set Handled to skip the default painting.

using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base {
	public class RowCellCustomDrawEventArgs : EventArgs {
		public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText, object cell) {
			Graphics = graphics;
			Bounds = bounds;
			Appearance = appearance;
			RowHandle = rowHandle;
			Column = column;
			CellValue = cellValue;
			DisplayText = displayText;
			Cell = cell;
		}

		public Graphics Graphics { get; }
		public Rectangle Bounds { get; }
		public AppearanceObject Appearance { get; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object CellValue { get; }
		public string DisplayText { get; set; }
		public bool Handled { get; set; }

		/// <summary>The cell as painted (a grid view's GridCellInfo).</summary>
		public object Cell { get; }
	}
}
