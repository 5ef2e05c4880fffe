// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs (DevExpress WinForms is not served by any registry).
// A context menu is about to show over a grid view; a handler may fill Menu or set Allow false.

using System;
using System.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid {
	public class PopupMenuShowingEventArgs : EventArgs {
		public PopupMenuShowingEventArgs(GridMenuType menuType, DXPopupMenu menu, GridHitInfo hitInfo, Point point) {
			MenuType = menuType;
			Menu = menu;
			HitInfo = hitInfo;
			Point = point;
		}

		public GridMenuType MenuType { get; }
		public DXPopupMenu Menu { get; set; }
		public GridHitInfo HitInfo { get; }
		public Point Point { get; }
		public bool Allow { get; set; } = true;
	}
}
