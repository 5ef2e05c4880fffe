// Stand-in for the DevExpress type DevExpress.Utils.HorzAlignment (DevExpress WinForms is not served by any registry).
// Horizontal text alignment of an appearance.

namespace DevExpress.Utils {
	public enum HorzAlignment {
		Default,
		Near,
		Center,
		Far
	}
}
