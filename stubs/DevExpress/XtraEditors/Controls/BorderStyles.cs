// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.BorderStyles (DevExpress WinForms is not served by any registry).
// Border of an editor or panel.

namespace DevExpress.XtraEditors.Controls {
	public enum BorderStyles {
		Default,
		NoBorder,
		Simple,
		Flat,
		HotFlat,
		UltraFlat,
		Style3D,
		Office2003
	}
}
