// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs (DevExpress WinForms is not served by any registry).
// Lets a handler paint a whole row (a group row) itself: set Handled to skip the default painting.

using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base {
	public class RowObjectCustomDrawEventArgs : EventArgs {
		public RowObjectCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, int rowHandle, object info) {
			Graphics = graphics;
			Bounds = bounds;
			Appearance = appearance;
			RowHandle = rowHandle;
			Info = info;
		}

		public Graphics Graphics { get; }
		public Rectangle Bounds { get; }
		public AppearanceObject Appearance { get; }
		public int RowHandle { get; }
		public object Info { get; }
		public bool Handled { get; set; }
	}
}
