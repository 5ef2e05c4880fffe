// Stand-in for the DevExpress type DevExpress.XtraRichEdit.RichEditFormattingMarkVisibility (DevExpress WinForms is not served by any registry).
// Whether a rich-edit control shows a kind of formatting mark.

namespace DevExpress.XtraRichEdit {
	public enum RichEditFormattingMarkVisibility {
		Auto,
		Visible,
		Hidden
	}
}
