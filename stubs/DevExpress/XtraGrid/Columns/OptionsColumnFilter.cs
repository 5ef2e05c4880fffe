// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.OptionsColumnFilter (DevExpress WinForms is not served by any registry).
// Whether the user may filter by a grid column.

namespace DevExpress.XtraGrid.Columns {
	public class OptionsColumnFilter {
		public bool AllowFilter { get; set; } = true;
	}
}
