// Stand-in for the DevExpress type DevExpress.XtraBars.Ribbon.GalleryItemCollection (DevExpress WinForms is not served by any registry).
// The items of a gallery group.

using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon {
	public class GalleryItemCollection : Collection<GalleryItem> {
		private readonly GalleryItemGroup _group;

		public GalleryItemCollection(GalleryItemGroup group) {
			_group = group;
		}

		public void AddRange(GalleryItem[] items) {
			foreach (var item in items) Add(item);
		}

		protected override void InsertItem(int index, GalleryItem item) {
			item.GalleryGroup = _group;
			base.InsertItem(index, item);
			_group.Gallery?.OnChanged();
		}

		protected override void RemoveItem(int index) {
			this[index].GalleryGroup = null;
			base.RemoveItem(index);
			_group.Gallery?.OnChanged();
		}

		protected override void ClearItems() {
			foreach (var item in this) item.GalleryGroup = null;
			base.ClearItems();
			_group.Gallery?.OnChanged();
		}
	}
}
