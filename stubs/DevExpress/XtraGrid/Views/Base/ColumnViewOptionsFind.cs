// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ColumnViewOptionsFind (DevExpress WinForms is not served by any registry).
// Whether a view offers its find panel.

namespace DevExpress.XtraGrid.Views.Base {
	public class ColumnViewOptionsFind {
		public bool AllowFindPanel { get; set; } = true;
	}
}
