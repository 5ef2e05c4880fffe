// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.TextEditStyles (DevExpress WinForms is not served by any registry).
// Whether a button editor lets the user type.

namespace DevExpress.XtraEditors.Controls {
	public enum TextEditStyles {
		Standard,
		DisableTextEditor,
		HideTextEditor
	}
}
