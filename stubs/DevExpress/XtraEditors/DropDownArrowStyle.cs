// Stand-in for the DevExpress type DevExpress.XtraEditors.DropDownArrowStyle (DevExpress WinForms is not served by any registry).
// Whether a drop-down button shows its arrow.

namespace DevExpress.XtraEditors {
	public enum DropDownArrowStyle {
		Default,
		Show,
		Hide,
		SplitButton
	}
}
