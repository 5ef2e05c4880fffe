// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ChangingEventHandler (DevExpress WinForms is not served by any registry).
// Handler of an editor's EditValueChanging.

namespace DevExpress.XtraEditors.Controls {
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}
