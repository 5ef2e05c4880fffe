// Stand-in for the DevExpress type DevExpress.XtraBars.Ribbon.GalleryItemGroup (DevExpress WinForms is not served by any registry).
// A captioned group of gallery items.

namespace DevExpress.XtraBars.Ribbon {
	public class GalleryItemGroup {
		public GalleryItemGroup() {
			Items = new GalleryItemCollection(this);
		}

		public string Caption { get; set; } = string.Empty;
		public bool Visible { get; set; } = true;
		public GalleryItemCollection Items { get; }

		/// <summary>The gallery this group is in.</summary>
		public GalleryControlGallery Gallery { get; internal set; }
	}
}
