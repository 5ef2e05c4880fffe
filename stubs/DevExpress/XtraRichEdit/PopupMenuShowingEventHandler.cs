// Stand-in for the DevExpress type DevExpress.XtraRichEdit.PopupMenuShowingEventHandler (DevExpress WinForms is not served by any registry).
// Handler of RichEditControl.PopupMenuShowing.

namespace DevExpress.XtraRichEdit {
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
