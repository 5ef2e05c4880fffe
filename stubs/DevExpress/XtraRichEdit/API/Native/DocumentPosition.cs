// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentPosition (DevExpress WinForms is not served by any registry).
// A character position in a rich-edit document; positions compare by their offset.

namespace DevExpress.XtraRichEdit.API.Native {
	public class DocumentPosition {
		private readonly int _offset;

		public DocumentPosition(int offset) {
			_offset = offset;
		}

		public int ToInt() {
			return _offset;
		}

		public static bool operator <(DocumentPosition a, DocumentPosition b) {
			return a.ToInt() < b.ToInt();
		}

		public static bool operator >(DocumentPosition a, DocumentPosition b) {
			return a.ToInt() > b.ToInt();
		}

		public static bool operator <=(DocumentPosition a, DocumentPosition b) {
			return a.ToInt() <= b.ToInt();
		}

		public static bool operator >=(DocumentPosition a, DocumentPosition b) {
			return a.ToInt() >= b.ToInt();
		}

		public override bool Equals(object obj) {
			var other = obj as DocumentPosition;
			return other != null && other._offset == _offset;
		}

		public override int GetHashCode() {
			return _offset;
		}

		public override string ToString() {
			return _offset.ToString();
		}
	}
}
