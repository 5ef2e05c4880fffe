// Stand-in for the DevExpress type DevExpress.XtraRichEdit.RichEditView (DevExpress WinForms is not served by any registry).
// A view of a rich-edit control; it tells which part of the document is on screen.

using System.Drawing;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit {
	public class RichEditView {
		public RichEditView(RichEditControl control) {
			Control = control;
		}

		protected RichEditControl Control { get; }

		/// <summary>The characters now on screen.</summary>
		public DocumentRange GetVisiblePagesRange() {
			var size = Control.ClientSize;
			var start = Control.GetCharIndexFromPosition(new Point(0, 0));
			var end = Control.TextLength == 0 ? 0 : Control.GetCharIndexFromPosition(new Point(size.Width - 1, size.Height - 1)) + 1;
			if (end < start) end = start;
			return new DocumentRange(new DocumentPosition(start), System.Math.Min(end, Control.TextLength) - start);
		}
	}
}
