// Stand-in for the DevExpress type DevExpress.XtraBars.Ribbon.GalleryItem (DevExpress WinForms is not served by any registry).
// One picture of a gallery, with the value it stands for; it can be checked.

using System;
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon {
	public class GalleryItem {
		private bool _checked;

		public event EventHandler CheckedChanged;

		public Image Image { get; set; }
		public object Value { get; set; }
		public string Caption { get; set; } = string.Empty;
		public string Hint { get; set; } = string.Empty;
		public object Tag { get; set; }
		public bool Visible { get; set; } = true;

		/// <summary>The group this item is in.</summary>
		public GalleryItemGroup GalleryGroup { get; internal set; }

		public bool Checked {
			get { return _checked; }
			set {
				if (_checked == value) return;
				_checked = value;
				CheckedChanged?.Invoke(this, EventArgs.Empty);
				GalleryGroup?.Gallery?.OnItemCheckedChanged(this);
			}
		}
	}
}
