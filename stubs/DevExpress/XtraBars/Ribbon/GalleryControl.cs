// Stand-in for the DevExpress type DevExpress.XtraBars.Ribbon.GalleryControl (DevExpress WinForms is not served by any registry).
// A control showing a gallery of pictures; its GalleryControlClient child lays the items out.

using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars.Ribbon {
	public class GalleryControl : Control, ISupportInitialize {
		public GalleryControl() {
			Gallery = new GalleryControlGallery(this);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GalleryControlGallery Gallery { get; }

		public BorderStyles BorderStyle { get; set; }
		public int DesignGalleryGroupIndex { get; set; }
		public int DesignGalleryItemIndex { get; set; }

		public void BeginInit() {
		}

		public void EndInit() {
		}
	}
}
