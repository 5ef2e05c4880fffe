// Stand-in for the DevExpress type DevExpress.XtraEditors.PanelControl (DevExpress WinForms is not served by any registry).
// A panel with a DevExpress border style, an Appearance (back colour) and a content image painted at ContentImageAlignment.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors {
	public class PanelControl : Panel, ISupportInitialize {
		private BorderStyles _borderStyle = BorderStyles.Default;
		private Image _contentImage;
		private ContentAlignment _contentImageAlignment = ContentAlignment.MiddleCenter;
		private Point _contentImageOffset;

		public PanelControl() {
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			Appearance = new AppearanceObject();
			Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
			// The look and feel is kept but never read when painting in this stub, so skins have
			// no effect, whereas DevExpress draws the panel and its border from its skin.
			LookAndFeel = new UserLookAndFeel(this);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get; }

		public UserLookAndFeel LookAndFeel { get; }

		public new BorderStyles BorderStyle {
			get { return _borderStyle; }
			set {
				_borderStyle = value;
				base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
					: value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		public Image ContentImage { get { return _contentImage; } set { _contentImage = value; Invalidate(); } }
		public ContentAlignment ContentImageAlignment { get { return _contentImageAlignment; } set { _contentImageAlignment = value; Invalidate(); } }
		public Point ContentImageOffset { get { return _contentImageOffset; } set { _contentImageOffset = value; Invalidate(); } }

		public virtual void BeginInit() {
			SuspendLayout();
		}

		public virtual void EndInit() {
			ResumeLayout();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (_contentImage == null) return;
			var area = ClientRectangle;
			var size = _contentImage.Size;
			int x = area.Left, y = area.Top;
			if ((_contentImageAlignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) x = area.Left + (area.Width - size.Width) / 2;
			if ((_contentImageAlignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) x = area.Right - size.Width;
			if ((_contentImageAlignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) y = area.Top + (area.Height - size.Height) / 2;
			if ((_contentImageAlignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) y = area.Bottom - size.Height;
			e.Graphics.DrawImage(_contentImage, new Rectangle(new Point(x + _contentImageOffset.X, y + _contentImageOffset.Y), size));
		}
	}
}
