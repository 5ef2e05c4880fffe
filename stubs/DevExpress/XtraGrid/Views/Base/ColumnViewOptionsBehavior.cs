// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior (DevExpress WinForms is not served by any registry).
// Whether a view's cells can be edited.

namespace DevExpress.XtraGrid.Views.Base {
	public class ColumnViewOptionsBehavior {
		public bool Editable { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool AutoPopulateColumns { get; set; } = true;
	}
}
