// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridViewAppearances (DevExpress WinForms is not served by any registry).
// Appearances of the parts of a grid view: header panel, rows, focused/selected rows, group rows.

using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid {
	public class GridViewAppearances {
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject GroupRow { get; } = new AppearanceObject();
		public AppearanceObject GroupPanel { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
	}
}
