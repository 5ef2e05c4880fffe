// Stand-in for the DevExpress type DevExpress.XtraBars.Ribbon.GalleryControlClient (DevExpress WinForms is not served by any registry).
// The inner area of a gallery control that shows its items: one flat check button per item, group captions above.

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon {
	/// <summary>
	/// Rebuilds its buttons only when the gallery raises Changed, which happens only when a group
	/// or item is added, removed or cleared. So a later change to an item's Visible, Image or
	/// Caption, or to the gallery's ImageSize or ShowItemText, shows nothing until the next such
	/// rebuild, unlike DevExpress, whose gallery updates its items when these settings change.
	/// </summary>
	public class GalleryControlClient : FlowLayoutPanel {
		private GalleryControl _galleryControl;

		public GalleryControlClient() {
			AutoScroll = true;
			Dock = DockStyle.Fill;
		}

		public GalleryControl GalleryControl {
			get { return _galleryControl; }
			set {
				if (_galleryControl != null) _galleryControl.Gallery.Changed -= Gallery_Changed;
				_galleryControl = value;
				if (_galleryControl != null) _galleryControl.Gallery.Changed += Gallery_Changed;
				RebuildItems();
			}
		}

		private void Gallery_Changed(object sender, EventArgs e) {
			RebuildItems();
		}

		/// <summary>Makes one button per visible item of the gallery.</summary>
		public void RebuildItems() {
			SuspendLayout();
			foreach (Control control in Controls.Cast<Control>().ToList()) control.Dispose();
			Controls.Clear();
			if (_galleryControl != null) {
				var gallery = _galleryControl.Gallery;
				foreach (var group in gallery.Groups.Where(x => x.Visible)) {
					if (!string.IsNullOrEmpty(group.Caption)) {
						var caption = new Label { Text = group.Caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, 6, 3, 3) };
						Controls.Add(caption);
						SetFlowBreak(caption, true);
					}
					foreach (var item in group.Items.Where(x => x.Visible)) Controls.Add(CreateButton(gallery, item));
					if (Controls.Count > 0) SetFlowBreak(Controls[Controls.Count - 1], true);
				}
			}
			ResumeLayout();
		}

		private static Control CreateButton(GalleryControlGallery gallery, GalleryItem item) {
			var size = gallery.ImageSize;
			var button = new CheckBox {
				Appearance = Appearance.Button,
				AutoCheck = false,
				Image = item.Image,
				Text = gallery.ShowItemText ? item.Caption : string.Empty,
				Size = new Size(size.Width + 12, size.Height + 12),
				FlatStyle = FlatStyle.Flat,
				Checked = item.Checked,
				Tag = item
			};
			button.FlatAppearance.BorderSize = 0;
			button.FlatAppearance.CheckedBackColor = SystemColors.Highlight;
			button.Click += (s, e) => gallery.PerformItemClick(item, false);
			button.DoubleClick += (s, e) => gallery.PerformItemClick(item, true);
			button.MouseDoubleClick += (s, e) => gallery.PerformItemClick(item, true);
			item.CheckedChanged += (s, e) => { if (!button.IsDisposed) button.Checked = item.Checked; };
			return button;
		}
	}
}
