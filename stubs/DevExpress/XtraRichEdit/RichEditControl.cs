// Stand-in for the DevExpress type DevExpress.XtraRichEdit.RichEditControl (DevExpress WinForms is not served by any registry).
// A rich-text viewer and editor, on a WinForms RichTextBox: it loads RTF or plain text files and
// can be made read-only.
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit {
	public class RichEditControl : Control {
		private readonly RichTextBox _box;
		private readonly RichEditDocument _document;

		public RichEditControl() {
			_box = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle, DetectUrls = false };
			Controls.Add(_box);
			_document = new RichEditDocument(_box);
		}

		public Document Document {
			get { return _document; }
		}

		public bool ReadOnly {
			get { return _box.ReadOnly; }
			set { _box.ReadOnly = value; }
		}

		public override string Text {
			get { return _box.Text; }
			set { _box.Text = value; }
		}

		public void LoadDocument(string fileName, DocumentFormat format) {
			_document.LoadDocument(fileName, format);
		}

		private class RichEditDocument : Document {
			private readonly RichTextBox _box;

			public RichEditDocument(RichTextBox box) {
				_box = box;
			}

			public void LoadDocument(string fileName, DocumentFormat format) {
				if (format == DocumentFormat.Rtf)
					_box.Rtf = File.ReadAllText(fileName);
				else
					_box.Text = File.ReadAllText(fileName);
			}

			public string Text {
				get { return _box.Text; }
			}
		}
	}
}
