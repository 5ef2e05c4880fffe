// Stand-in for the DevExpress type DevExpress.XtraEditors.SimpleButton (DevExpress WinForms is not served by any registry).
// A push button with an Appearance, an image placed by ImageLocation and an optional focus rectangle.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors {
	public class SimpleButton : Button {
		private ImageLocation _imageLocation = ImageLocation.Default;
		private DefaultBoolean _showFocusRectangle = DefaultBoolean.Default;

		public SimpleButton() {
			Appearance = new AppearanceObject();
			Appearance.Changed += (s, e) => ApplyAppearance();
			LookAndFeel = new UserLookAndFeel(this);
			UseVisualStyleBackColor = true;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get; }

		public UserLookAndFeel LookAndFeel { get; }

		public ImageLocation ImageLocation {
			get { return _imageLocation; }
			set { _imageLocation = value; ApplyImageLocation(); }
		}

		public DefaultBoolean ShowFocusRectangle {
			get { return _showFocusRectangle; }
			set { _showFocusRectangle = value; Invalidate(); }
		}

		/// <summary>
		/// The value is only stored and the image is drawn as it is. In DevExpress, True tints the
		/// glyph with the skin's colour.
		/// </summary>
		public DefaultBoolean AllowGlyphSkinning { get; set; }
		/// <summary>
		/// The value is only stored here, and the button still takes focus by Tab or click. In
		/// DevExpress, false keeps focus off the button.
		/// </summary>
		public bool AllowFocus { get; set; } = true;

		public new Image Image {
			get { return base.Image; }
			set { base.Image = value; ApplyImageLocation(); }
		}

		/// <summary>
		/// Only False makes a difference here. True behaves like Default and follows the WinForms
		/// rule of showing cues after keyboard use, whereas DevExpress draws the focus rectangle
		/// whenever the button has focus.
		/// </summary>
		protected override bool ShowFocusCues {
			get { return _showFocusRectangle != DefaultBoolean.False && base.ShowFocusCues; }
		}

		protected override void OnPaint(PaintEventArgs pevent) {
			base.OnPaint(pevent);
			// Mono's button draws its text in its client area less 4 px a side, at least a font's height, and leaves it
			// out when a line needs more (a "..." of an editor's height, 20 px): such a caption is drawn here, centred.
			if (Text.Length == 0 || Image != null) return;
			var line = TextRenderer.MeasureText(Text, Font).Height;
			if (Math.Max(ClientSize.Height - 8 - Padding.Vertical, Font.Height) >= line) return;
			TextRenderer.DrawText(pevent.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}

		private void ApplyAppearance() {
			if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
			if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
			if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) {
				BackColor = Appearance.BackColor;
				UseVisualStyleBackColor = false;
			}
			if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment(ContentAlignment.MiddleCenter);
		}

		private void ApplyImageLocation() {
			switch (_imageLocation) {
				case ImageLocation.TopLeft: ImageAlign = ContentAlignment.TopLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
				case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
				case ImageLocation.TopRight: ImageAlign = ContentAlignment.TopRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
				case ImageLocation.MiddleLeft: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
				case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
				case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
				case ImageLocation.BottomLeft: ImageAlign = ContentAlignment.BottomLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
				case ImageLocation.BottomCenter: ImageAlign = ContentAlignment.BottomCenter; TextImageRelation = TextImageRelation.TextAboveImage; break;
				case ImageLocation.BottomRight: ImageAlign = ContentAlignment.BottomRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
				default: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = base.Image != null ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay; break;
			}
		}
	}
}
