// Stand-in for the DevExpress type DevExpress.XtraRichEdit.RichEditControlOptions (DevExpress WinForms is not served by any registry).
// Settings of a rich-edit control.

namespace DevExpress.XtraRichEdit {
	public class RichEditControlOptions {
		public FormattingMarkVisibilityOptions FormattingMarkVisibility { get; } = new FormattingMarkVisibilityOptions();
	}
}
