// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit (DevExpress WinForms is not served by any registry).
// Settings of a picture editor: how it fits the picture, and its context menu.

using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemPictureEdit : RepositoryItem {
		private PictureSizeMode _sizeMode;

		public PictureSizeMode SizeMode { get { return _sizeMode; } set { _sizeMode = value; OnPropertiesChanged(); } }
		public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
		public InterpolationMode PictureInterpolationMode { get; set; }
		public bool ShowMenu { get; set; } = true;
		public DefaultBoolean ShowZoomSubMenu { get; set; }
	}
}
