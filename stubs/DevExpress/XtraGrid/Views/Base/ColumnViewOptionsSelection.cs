// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection (DevExpress WinForms is not served by any registry).
// Whether several rows can be selected, and how the focused and selected rows look.

namespace DevExpress.XtraGrid.Views.Base {
	public class ColumnViewOptionsSelection {
		public bool MultiSelect { get; set; }
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceHideSelection { get; set; } = true;
	}
}
