// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ColumnViewOptionsFilter (DevExpress WinForms is not served by any registry).
// Whether the user may open the filter editor.

namespace DevExpress.XtraGrid.Views.Base {
	public class ColumnViewOptionsFilter {
		public bool AllowFilterEditor { get; set; } = true;
	}
}
