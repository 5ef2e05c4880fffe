// Stand-in for the DevExpress type DevExpress.XtraEditors.SplitFixedPanel (DevExpress WinForms is not served by any registry).
// Which split-container panel keeps its size when the container resizes.

namespace DevExpress.XtraEditors {
	public enum SplitFixedPanel {
		None,
		Panel1,
		Panel2
	}
}
