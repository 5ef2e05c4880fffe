// Stand-in for the DevExpress type DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler (DevExpress WinForms is not served by any registry).
// Handler of a gallery item click.

namespace DevExpress.XtraBars.Ribbon {
	public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
}
