// Stand-in for the DevExpress type DevExpress.XtraEditors.LabelAutoSizeMode (DevExpress WinForms is not served by any registry).
// How a label sizes itself to its text.

namespace DevExpress.XtraEditors {
	public enum LabelAutoSizeMode {
		Default,
		None,
		Horizontal,
		Vertical
	}
}
