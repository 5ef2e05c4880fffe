// Stand-in for the DevExpress type DevExpress.XtraBars.Ribbon.GalleryItemGroupCollection (DevExpress WinForms is not served by any registry).
// The groups of a gallery.

using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon {
	public class GalleryItemGroupCollection : Collection<GalleryItemGroup> {
		private readonly GalleryControlGallery _gallery;

		public GalleryItemGroupCollection(GalleryControlGallery gallery) {
			_gallery = gallery;
		}

		protected override void InsertItem(int index, GalleryItemGroup item) {
			item.Gallery = _gallery;
			base.InsertItem(index, item);
			_gallery.OnChanged();
		}

		protected override void RemoveItem(int index) {
			this[index].Gallery = null;
			base.RemoveItem(index);
			_gallery.OnChanged();
		}

		protected override void ClearItems() {
			foreach (var group in this) group.Gallery = null;
			base.ClearItems();
			_gallery.OnChanged();
		}
	}
}
