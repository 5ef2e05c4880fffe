// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.Document (DevExpress WinForms is not served by any registry).
// The document shown by a rich-edit control.

namespace DevExpress.XtraRichEdit.API.Native {
	public interface Document {
		/// <summary>Replaces the document with the file's content.</summary>
		void LoadDocument(string fileName, DocumentFormat format);

		/// <summary>The document as plain text.</summary>
		string Text { get; }
	}
}
