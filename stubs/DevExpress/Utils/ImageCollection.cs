// Stand-in for the DevExpress type DevExpress.Utils.ImageCollection (DevExpress WinForms is not served by any registry).
// A list of images of one size, read by index (grid cells and labels draw them inline).

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils {
	public class ImageCollection : Component {
		private readonly List<Image> _images = new List<Image>();

		public ImageCollection() {
		}

		public ImageCollection(IContainer container) {
			container?.Add(this);
		}

		public Size ImageSize { get; set; } = new Size(16, 16);

		public IList<Image> Images {
			get { return _images; }
		}

		public void AddImage(Image image) {
			_images.Add(image);
		}

		public void AddImage(Image image, string name) {
			_images.Add(image);
		}
	}
}
