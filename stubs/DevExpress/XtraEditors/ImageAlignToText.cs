// Stand-in for the DevExpress type DevExpress.XtraEditors.ImageAlignToText (DevExpress WinForms is not served by any registry).
// Where a label draws its image beside its text.

namespace DevExpress.XtraEditors {
	public enum ImageAlignToText {
		None,
		LeftTop,
		LeftCenter,
		LeftBottom,
		RightTop,
		RightCenter,
		RightBottom,
		TopLeft,
		TopCenter,
		TopRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}
}
