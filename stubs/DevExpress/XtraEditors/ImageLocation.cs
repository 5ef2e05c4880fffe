// Stand-in for the DevExpress type DevExpress.XtraEditors.ImageLocation (DevExpress WinForms is not served by any registry).
// Where a button draws its image.

namespace DevExpress.XtraEditors {
	public enum ImageLocation {
		Default,
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}
}
