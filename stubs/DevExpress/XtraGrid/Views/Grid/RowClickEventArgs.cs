// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.RowClickEventArgs (DevExpress WinForms is not served by any registry).
// The user clicked a row: which row, with which button and how many clicks.

using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid {
	public class RowClickEventArgs : MouseEventArgs {
		public RowClickEventArgs(MouseEventArgs mouse, GridHitInfo hitInfo)
			: base(mouse.Button, mouse.Clicks, mouse.X, mouse.Y, mouse.Delta) {
			HitInfo = hitInfo;
		}

		public GridHitInfo HitInfo { get; }
		public bool Handled { get; set; }

		public int RowHandle {
			get { return HitInfo.RowHandle; }
		}
	}
}
