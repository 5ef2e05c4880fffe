// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridOptionsPrint (DevExpress WinForms is not served by any registry).
// Print and export settings of a grid view.


namespace DevExpress.XtraGrid.Views.Grid {
	public class GridOptionsPrint {
		public bool ShowPrintExportProgress { get; set; } = true;
		public bool AutoWidth { get; set; } = true;
	}
}
