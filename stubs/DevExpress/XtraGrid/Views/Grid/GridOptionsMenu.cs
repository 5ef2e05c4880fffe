// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridOptionsMenu (DevExpress WinForms is not served by any registry).
// Which built-in context menus a grid view offers.

namespace DevExpress.XtraGrid.Views.Grid {
	public class GridOptionsMenu {
		public bool EnableGroupPanelMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
		public bool ShowSplitItem { get; set; } = true;
	}
}
