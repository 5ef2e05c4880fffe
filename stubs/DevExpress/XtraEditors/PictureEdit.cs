// Stand-in for the DevExpress type DevExpress.XtraEditors.PictureEdit (DevExpress WinForms is not served by any registry).
// Shows a picture; its EditValue is an Image or the bytes of one.

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class PictureEdit : BaseEdit {
		private readonly PictureBox _pictureBox;

		public PictureEdit() {
			_pictureBox = new PictureBox { Dock = DockStyle.Fill, BackColor = Color.Transparent };
			_pictureBox.Click += (s, e) => OnClick(e);
			_pictureBox.DoubleClick += (s, e) => OnDoubleClick(e);
			_pictureBox.MouseDown += (s, e) => OnMouseDown(e);
			_pictureBox.MouseUp += (s, e) => OnMouseUp(e);
			_pictureBox.MouseMove += (s, e) => OnMouseMove(e);
			Controls.Add(_pictureBox);
			OnPropertiesChanged();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemPictureEdit Properties {
			get { return (RepositoryItemPictureEdit)base.Properties; }
		}

		public Image Image {
			get { return _pictureBox.Image; }
			set { EditValue = value; }
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemPictureEdit();
		}

		protected override void UpdateEditorControl() {
			if (_pictureBox == null) return;
			var image = EditValue as Image;
			var bytes = EditValue as byte[];
			if (image == null && bytes != null && bytes.Length > 0) {
				try {
					image = Image.FromStream(new MemoryStream(bytes));
				} catch (ArgumentException) {
					image = null;
				}
			}
			_pictureBox.Image = image;
		}

		protected override void OnPropertiesChanged() {
			if (_pictureBox == null) return;
			switch (Properties.SizeMode) {
				case PictureSizeMode.Stretch:
					_pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
					break;
				case PictureSizeMode.Zoom:
					_pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
					break;
				case PictureSizeMode.Squeeze:
					var image = _pictureBox.Image;
					_pictureBox.SizeMode = image != null && (image.Width > _pictureBox.Width || image.Height > _pictureBox.Height) ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
					break;
				default:
					// Only MiddleCenter is honoured here: any other PictureAlignment shows the
					// picture at the top left in this stub, whereas DevExpress places it at the
					// chosen alignment.
					_pictureBox.SizeMode = Properties.PictureAlignment == ContentAlignment.MiddleCenter ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal;
					break;
			}
			base.OnPropertiesChanged();
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			if (Properties.SizeMode == PictureSizeMode.Squeeze) OnPropertiesChanged();
		}
	}
}
