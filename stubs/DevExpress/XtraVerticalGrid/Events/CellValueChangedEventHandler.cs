// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler (DevExpress WinForms is not served by any registry).
// Handler of PropertyGridControl.CellValueChanged.

namespace DevExpress.XtraVerticalGrid.Events {
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
