// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ButtonPredefines (DevExpress WinForms is not served by any registry).
// Kind of an editor button (the Designer files read it from resources).

namespace DevExpress.XtraEditors.Controls {
	public enum ButtonPredefines {
		Glyph,
		Combo,
		DropDown,
		Ellipsis,
		Close,
		Search,
		Clear,
		OK,
		Plus,
		Minus,
		Delete,
		Up,
		Down,
		Left,
		Right
	}
}
