// Stand-in for the DevExpress type DevExpress.LookAndFeel.LookAndFeelStyle (DevExpress WinForms is not served by any registry).
// Paint style of a look-and-feel.

namespace DevExpress.LookAndFeel {
	public enum LookAndFeelStyle {
		Flat,
		UltraFlat,
		Style3D,
		Office2003,
		Skin
	}
}
