// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridOptionsDetail (DevExpress WinForms is not served by any registry).
// Master-detail settings of a grid view.

namespace DevExpress.XtraGrid.Views.Grid {
	public class GridOptionsDetail {
		public bool EnableMasterViewMode { get; set; } = true;
	}
}
