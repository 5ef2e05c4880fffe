// Stand-in for the DevExpress type DevExpress.XtraRichEdit.RichEditViewRepository (DevExpress WinForms is not served by any registry).
// The views of a rich-edit control.

namespace DevExpress.XtraRichEdit {
	public class RichEditViewRepository {
		public RichEditViewRepository(RichEditControl control) {
			SimpleView = new SimpleView(control);
		}

		public SimpleView SimpleView { get; }
	}
}
