// Stand-in for the DevExpress type DevExpress.Utils.VertAlignment (DevExpress WinForms is not served by any registry).
// Vertical text alignment of an appearance.

namespace DevExpress.Utils {
	public enum VertAlignment {
		Default,
		Top,
		Center,
		Bottom
	}
}
