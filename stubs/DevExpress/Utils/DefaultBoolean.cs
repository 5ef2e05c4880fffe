// Stand-in for the DevExpress type DevExpress.Utils.DefaultBoolean (DevExpress WinForms is not served by any registry).
// Three-state switch the Designer files set on many options; Default means "as the control decides".

namespace DevExpress.Utils {
	public enum DefaultBoolean {
		True,
		False,
		Default
	}
}
