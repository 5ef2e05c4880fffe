// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ButtonPressedEventHandler (DevExpress WinForms is not served by any registry).
// Handler of an editor button click.

namespace DevExpress.XtraEditors.Controls {
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
