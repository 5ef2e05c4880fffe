// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.EditValueChangedFiringMode (DevExpress WinForms is not served by any registry).
// When an editor raises EditValueChanged: at once, or after a pause in typing.

namespace DevExpress.XtraEditors.Controls {
	public enum EditValueChangedFiringMode {
		Default,
		Buffered
	}
}
