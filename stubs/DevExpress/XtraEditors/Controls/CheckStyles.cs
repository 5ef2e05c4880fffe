// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.CheckStyles (DevExpress WinForms is not served by any registry).
// Glyph of a check editor; Radio shows a radio button. The Designer files also set the out-of-range value -1.

namespace DevExpress.XtraEditors.Controls {
	public enum CheckStyles {
		Standard,
		Radio,
		UserDefined,
		Default,
		Any
	}
}
