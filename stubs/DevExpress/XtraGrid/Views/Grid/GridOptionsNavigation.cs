// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridOptionsNavigation (DevExpress WinForms is not served by any registry).
// Keyboard navigation of a grid view.

namespace DevExpress.XtraGrid.Views.Grid {
	public class GridOptionsNavigation {
		public bool UseTabKey { get; set; } = true;
	}
}
