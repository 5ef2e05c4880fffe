// Stand-in for the DevExpress type DevExpress.XtraEditors.Mask.AutoCompleteType (DevExpress WinForms is not served by any registry).
// Auto-completion of a regular-expression mask.

namespace DevExpress.XtraEditors.Mask {
	public enum AutoCompleteType {
		Default,
		None,
		Strong,
		Optimistic
	}
}
