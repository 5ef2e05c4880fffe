// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.PictureSizeMode (DevExpress WinForms is not served by any registry).
// How a picture editor fits its image.

namespace DevExpress.XtraEditors.Controls {
	public enum PictureSizeMode {
		Clip,
		Stretch,
		Zoom,
		Squeeze,
		StretchHorizontal,
		StretchVertical
	}
}
