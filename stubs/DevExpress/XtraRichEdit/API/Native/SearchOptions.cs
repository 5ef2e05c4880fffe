// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.SearchOptions (DevExpress WinForms is not served by any registry).
// How Document.FindAll matches the text.

namespace DevExpress.XtraRichEdit.API.Native {
	[System.Flags]
	public enum SearchOptions {
		None = 0,
		CaseSensitive = 1,
		WholeWord = 2
	}
}
