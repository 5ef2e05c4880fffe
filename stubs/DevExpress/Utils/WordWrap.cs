// Stand-in for the DevExpress type DevExpress.Utils.WordWrap (DevExpress WinForms is not served by any registry).
// Whether an appearance wraps its text.

namespace DevExpress.Utils {
	public enum WordWrap {
		Default,
		Wrap,
		NoWrap
	}
}
