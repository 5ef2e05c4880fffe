// Stand-in for the DevExpress type DevExpress.XtraBars.Ribbon.GalleryControlGallery (DevExpress WinForms is not served by any registry).
// The items of a gallery control and how they are checked: clicking an item checks it (only it, in SingleCheck mode)
// and raises ItemClick; a double click raises ItemDoubleClick.

using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraBars.Ribbon {
	public class GalleryControlGallery {
		private bool _checking;

		public GalleryControlGallery(GalleryControl owner) {
			Owner = owner;
			Groups = new GalleryItemGroupCollection(this);
		}

		public event GalleryItemClickEventHandler ItemClick;
		public event GalleryItemClickEventHandler ItemDoubleClick;
		public event EventHandler Changed;

		public GalleryControl Owner { get; }
		public GalleryItemGroupCollection Groups { get; }
		public ItemCheckMode ItemCheckMode { get; set; }
		public Size ImageSize { get; set; } = new Size(32, 32);
		public int RowCount { get; set; }
		public int ColumnCount { get; set; }
		public bool ShowItemText { get; set; }

		public GalleryItem GetCheckedItem() {
			return Groups.SelectMany(x => x.Items).FirstOrDefault(x => x.Checked);
		}

		public GalleryItem GetItemByValue(object value) {
			return Groups.SelectMany(x => x.Items).FirstOrDefault(x => Equals(x.Value, value));
		}

		/// <summary>Clicks an item as the user does.</summary>
		public void PerformItemClick(GalleryItem item, bool doubleClick) {
			if (ItemCheckMode != ItemCheckMode.None) {
				if (ItemCheckMode == ItemCheckMode.Multiple) item.Checked = !item.Checked;
				else item.Checked = true;
			}
			var e = new GalleryItemClickEventArgs(this, item);
			if (doubleClick) ItemDoubleClick?.Invoke(this, e);
			else ItemClick?.Invoke(this, e);
		}

		internal void OnItemCheckedChanged(GalleryItem item) {
			if (_checking || !item.Checked || ItemCheckMode == ItemCheckMode.Multiple) {
				Owner?.Invalidate(true);
				return;
			}
			_checking = true;
			try {
				foreach (var other in Groups.SelectMany(x => x.Items)) {
					if (other != item) other.Checked = false;
				}
			} finally {
				_checking = false;
			}
			Owner?.Invalidate(true);
		}

		internal void OnChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
