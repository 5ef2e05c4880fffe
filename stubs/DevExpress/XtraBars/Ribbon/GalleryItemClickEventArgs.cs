// Stand-in for the DevExpress type DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs (DevExpress WinForms is not served by any registry).
// A gallery item was clicked.

using System;

namespace DevExpress.XtraBars.Ribbon {
	public class GalleryItemClickEventArgs : EventArgs {
		public GalleryItemClickEventArgs(GalleryControlGallery gallery, GalleryItem item) {
			Gallery = gallery;
			Item = item;
		}

		public GalleryControlGallery Gallery { get; }
		public GalleryItem Item { get; }
	}
}
