// Stand-in for the DevExpress type DevExpress.XtraEditors.Mask.MaskType (DevExpress WinForms is not served by any registry).
// Kind of input mask of a text editor.

namespace DevExpress.XtraEditors.Mask {
	public enum MaskType {
		None,
		DateTime,
		DateTimeAdvancingCaret,
		Numeric,
		RegEx,
		Regular,
		Simple,
		Custom
	}
}
