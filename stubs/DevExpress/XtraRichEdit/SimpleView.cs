// Stand-in for the DevExpress type DevExpress.XtraRichEdit.SimpleView (DevExpress WinForms is not served by any registry).
// The simple (page-less) view of a rich-edit control: its back colour and padding.

using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit {
	public class SimpleView : RichEditView {
		public SimpleView(RichEditControl control) : base(control) {
		}

		public Color BackColor {
			get { return Control.BackColor; }
			set { Control.BackColor = value; }
		}

		public Padding Padding { get; set; }
	}
}
