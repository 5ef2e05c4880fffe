// Stand-in for the DevExpress type DevExpress.XtraRichEdit.FormattingMarkVisibilityOptions (DevExpress WinForms is not served by any registry).
// Which formatting marks a rich-edit control shows (kept; the WinForms rich text box draws no marks).

namespace DevExpress.XtraRichEdit {
	public class FormattingMarkVisibilityOptions {
		public RichEditFormattingMarkVisibility HiddenText { get; set; }
		public RichEditFormattingMarkVisibility ParagraphMark { get; set; }
		public RichEditFormattingMarkVisibility Separator { get; set; }
		public RichEditFormattingMarkVisibility TabCharacter { get; set; }
		public RichEditFormattingMarkVisibility Space { get; set; }
	}
}
