// Stand-in for the DevExpress type DevExpress.XtraEditors.ShowDropDownControlEventHandler (DevExpress WinForms is not served by any registry).
// Handler of DropDownButton.ShowDropDownControl.

namespace DevExpress.XtraEditors {
	public delegate void ShowDropDownControlEventHandler(object sender, ShowDropDownControlEventArgs e);
}
