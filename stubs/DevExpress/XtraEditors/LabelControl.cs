// Stand-in for the DevExpress type DevExpress.XtraEditors.LabelControl (DevExpress WinForms is not served by any registry).
// A label that paints its text (with AllowHtmlString, as HTML: bold, italic, links that raise HyperlinkClick) with its
// Appearance, an optional image beside it, and sizes itself as AutoSizeMode says (Vertical: wraps to its width and grows
// in height).

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	public class LabelControl : Control {
		private LabelAutoSizeMode _autoSizeMode = LabelAutoSizeMode.Default;
		private ImageAlignToText _imageAlignToText = ImageAlignToText.None;
		private bool _allowHtmlString;
		private List<HtmlText.Word> _words = new List<HtmlText.Word>();

		/// <summary>A link of the HTML text was clicked.</summary>
		public event EventHandler<HyperlinkClickEventArgs> HyperlinkClick;

		public LabelControl() {
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.Selectable, false);
			BackColor = Color.Transparent;
			TabStop = false;
			Appearance = new AppearanceObject();
			Appearance.Changed += (s, e) => OnAppearanceChanged();
			LookAndFeel = new UserLookAndFeel(this);
			base.AutoSize = true;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get; }

		/// <summary>
		/// This stub creates the LookAndFeel but never reads it: painting takes its colours from
		/// Appearance and ForeColor only, while the real label draws with the colours of its skin.
		/// </summary>
		public UserLookAndFeel LookAndFeel { get; }

		public bool AllowHtmlString {
			get { return _allowHtmlString; }
			set { _allowHtmlString = value; OnLayoutChanged(); }
		}

		public LabelAutoSizeMode AutoSizeMode {
			get { return _autoSizeMode; }
			set { _autoSizeMode = value; base.AutoSize = value != LabelAutoSizeMode.None; OnLayoutChanged(); }
		}

		public ImageAlignToText ImageAlignToText {
			get { return _imageAlignToText; }
			set { _imageAlignToText = value; OnLayoutChanged(); }
		}

		public bool AutoEllipsis { get; set; }
		/// <summary>
		/// Kept but never read in this stub; the real label paints its image in its foreground
		/// colour when this is on.
		/// </summary>
		public DefaultBoolean AllowGlyphSkinning { get; set; }
		/// <summary>
		/// Kept but never read: HTML text here is laid out and drawn without these images, while
		/// the real label draws images from this collection for image tags in the text.
		/// </summary>
		public object HtmlImages { get; set; }

		[Browsable(true)]
		public override bool AutoSize {
			get { return base.AutoSize; }
			set {
				base.AutoSize = value;
				if (!value) _autoSizeMode = LabelAutoSizeMode.None;
				OnLayoutChanged();
			}
		}

		public Image Image {
			get { return Appearance.Image; }
			set { Appearance.Image = value; }
		}

		/// <summary>The text as it reads: without HTML tags when AllowHtmlString is on.</summary>
		public string DisplayText {
			get { return _allowHtmlString ? HtmlText.Strip(Text) : Text ?? string.Empty; }
		}

		public override Size GetPreferredSize(Size proposedSize) {
			var font = Appearance.GetFont(Font);
			var flags = TextFormatFlags.NoPrefix;
			var image = Appearance.Image;
			var imageWidth = image != null && IsImageBeside ? image.Width + 4 : 0;
			var imageHeight = image != null ? image.Height : 0;
			Size textSize;
			if (_autoSizeMode == LabelAutoSizeMode.Vertical) {
				var width = Math.Max(1, Width - Padding.Horizontal - imageWidth);
				textSize = _allowHtmlString ? MeasureHtml(font, width) : TextRenderer.MeasureText(DisplayText, font, new Size(width, int.MaxValue), flags | TextFormatFlags.WordBreak);
				return new Size(Width, Math.Max(textSize.Height, imageHeight) + Padding.Vertical);
			}
			textSize = _allowHtmlString ? MeasureHtml(font, 0) : TextRenderer.MeasureText(DisplayText, font, Size.Empty, flags);
			var size = new Size(textSize.Width + imageWidth + Padding.Horizontal, Math.Max(textSize.Height, imageHeight) + Padding.Vertical);
			if (_autoSizeMode == LabelAutoSizeMode.Horizontal) size.Height = Height;
			// As every control's preferred size, it keeps within the label's MaximumSize.
			if (MaximumSize.Width > 0) size.Width = Math.Min(size.Width, MaximumSize.Width);
			if (MaximumSize.Height > 0) size.Height = Math.Min(size.Height, MaximumSize.Height);
			return size;
		}

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			OnLayoutChanged();
		}

		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			OnLayoutChanged();
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			if (_autoSizeMode == LabelAutoSizeMode.Vertical && AutoSize) AdjustSize();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			var bounds = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
			var back = Appearance.GetBackColor(Color.Empty);
			if (!back.IsEmpty && back.A > 0) {
				using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, ClientRectangle);
			}
			var image = Appearance.Image;
			if (image != null) {
				var imageBounds = GetImageBounds(bounds, image.Size);
				e.Graphics.DrawImage(image, imageBounds);
				if (IsImageBeside) {
					var isLeft = _imageAlignToText == ImageAlignToText.LeftTop || _imageAlignToText == ImageAlignToText.LeftCenter || _imageAlignToText == ImageAlignToText.LeftBottom;
					bounds = isLeft ? Rectangle.FromLTRB(imageBounds.Right + 4, bounds.Top, bounds.Right, bounds.Bottom)
						: Rectangle.FromLTRB(bounds.Left, bounds.Top, imageBounds.Left - 4, bounds.Bottom);
				}
			}
			var flags = TextFormatFlags.NoPrefix | Appearance.TextOptions.ToTextFormatFlags();
			if (_autoSizeMode == LabelAutoSizeMode.Vertical || Appearance.TextOptions.WordWrap == WordWrap.Wrap) {
				flags = (flags & ~TextFormatFlags.SingleLine) | TextFormatFlags.WordBreak;
			}
			if (Appearance.TextOptions.VAlignment == VertAlignment.Default) flags &= ~TextFormatFlags.VerticalCenter;
			if (AutoEllipsis) flags |= TextFormatFlags.EndEllipsis;
			var color = Enabled ? Appearance.GetForeColor(ForeColor) : SystemColors.GrayText;
			if (_allowHtmlString) _words = HtmlText.Draw(e.Graphics, Text, Appearance.GetFont(Font), bounds, color, Enabled ? Color.Blue : color, flags);
			else TextRenderer.DrawText(e.Graphics, DisplayText, Appearance.GetFont(Font), bounds, color, flags);
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if (_words.Exists(x => x.Link != null)) Cursor = LinkAt(e.Location) != null ? Cursors.Hand : Cursors.Default;
		}

		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick(e);
			var word = LinkAt(e.Location);
			if (word != null && HyperlinkClick != null) HyperlinkClick(this, new HyperlinkClickEventArgs { Link = word.Link });
		}

		private HtmlText.Word LinkAt(Point point) {
			// A link takes the spaces between its words too.
			return _allowHtmlString ? _words.Find(x => x.Link != null && Rectangle.Inflate(x.Bounds, 2, 0).Contains(point)) : null;
		}

		private Size MeasureHtml(Font font, int width) {
			Size size;
			HtmlText.Layout(Text, font, width, out size);
			return size;
		}

		private bool IsImageBeside {
			get { return _imageAlignToText != ImageAlignToText.None; }
		}

		private Rectangle GetImageBounds(Rectangle bounds, Size size) {
			ContentAlignment align;
			switch (_imageAlignToText) {
				case ImageAlignToText.LeftTop: align = ContentAlignment.TopLeft; break;
				case ImageAlignToText.LeftCenter: align = ContentAlignment.MiddleLeft; break;
				case ImageAlignToText.LeftBottom: align = ContentAlignment.BottomLeft; break;
				case ImageAlignToText.RightTop: align = ContentAlignment.TopRight; break;
				case ImageAlignToText.RightCenter: align = ContentAlignment.MiddleRight; break;
				case ImageAlignToText.RightBottom: align = ContentAlignment.BottomRight; break;
				case ImageAlignToText.None: align = Appearance.ImageAlign; break;
				default: align = ContentAlignment.TopLeft; break;
			}
			int x = bounds.Left, y = bounds.Top;
			if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) x = bounds.Left + (bounds.Width - size.Width) / 2;
			if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) x = bounds.Right - size.Width;
			if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) y = bounds.Top + (bounds.Height - size.Height) / 2;
			if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) y = bounds.Bottom - size.Height;
			return new Rectangle(new Point(x, y), size);
		}

		private void OnAppearanceChanged() {
			OnLayoutChanged();
		}

		private void OnLayoutChanged() {
			if (AutoSize) AdjustSize();
			Invalidate();
		}

		private void AdjustSize() {
			var size = GetPreferredSize(Size.Empty);
			if (size != Size) Size = size;
		}
	}
}
