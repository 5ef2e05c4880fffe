// Stand-in for the DevExpress type DevExpress.XtraRichEdit.RichEditViewType (DevExpress WinForms is not served by any registry).
// View kind of a rich-edit control.

namespace DevExpress.XtraRichEdit {
	public enum RichEditViewType {
		Simple,
		Draft,
		PrintLayout
	}
}
