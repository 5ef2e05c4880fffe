// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentRange (DevExpress WinForms is not served by any registry).
// A run of characters of a rich-edit document, from Start up to (not including) End.

namespace DevExpress.XtraRichEdit.API.Native {
	public class DocumentRange {
		public DocumentRange(DocumentPosition start, int length) {
			Start = start;
			Length = length;
			End = new DocumentPosition(start.ToInt() + length);
		}

		public DocumentPosition Start { get; }
		public DocumentPosition End { get; }
		public int Length { get; }

		/// <summary>Whether the position lies in the range (an empty range holds its own start).</summary>
		public bool Contains(DocumentPosition position) {
			var offset = position.ToInt();
			return Length == 0 ? offset == Start.ToInt() : offset >= Start.ToInt() && offset < End.ToInt();
		}

		public override string ToString() {
			return Start + ".." + End;
		}
	}
}
