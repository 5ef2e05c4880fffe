// Stand-in for the DevExpress type DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode (DevExpress WinForms is not served by any registry).
// How gallery items get checked when clicked.

namespace DevExpress.XtraBars.Ribbon.Gallery {
	public enum ItemCheckMode {
		None,
		SingleCheck,
		Multiple,
		SingleRadio
	}
}
