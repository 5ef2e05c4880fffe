// Stand-in for the DevExpress type DevExpress.Utils.Drawing.ObjectState (DevExpress WinForms is not served by any registry).
// Paint state of an element (a cell editor painted disabled, ...).

namespace DevExpress.Utils.Drawing {
	[System.Flags]
	public enum ObjectState {
		Normal = 0,
		Hot = 1,
		Pressed = 2,
		Disabled = 4,
		Selected = 8
	}
}
