// Stand-in for the DevExpress type DevExpress.Utils.Trimming (DevExpress WinForms is not served by any registry).
// How an appearance trims text that does not fit.

namespace DevExpress.Utils {
	public enum Trimming {
		Default,
		None,
		Character,
		Word,
		EllipsisCharacter,
		EllipsisWord,
		EllipsisPath
	}
}
