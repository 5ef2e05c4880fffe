// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridOptionsCustomization (DevExpress WinForms is not served by any registry).
// What the user may change in a grid view: sorting, grouping, filtering, moving and hiding columns.


namespace DevExpress.XtraGrid.Views.Grid {
	public class GridOptionsCustomization {
		public bool AllowSort { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowColumnResizing { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
	}
}
