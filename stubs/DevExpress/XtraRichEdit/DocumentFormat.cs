// Stand-in for the DevExpress type DevExpress.XtraRichEdit.DocumentFormat (DevExpress WinForms is not served by any registry).
// The file formats a rich-edit document loads.

namespace DevExpress.XtraRichEdit {
	public enum DocumentFormat {
		Undefined,
		PlainText,
		Rtf
	}
}
