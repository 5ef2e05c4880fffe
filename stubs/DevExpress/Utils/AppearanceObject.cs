// Stand-in for the DevExpress type DevExpress.Utils.AppearanceObject (DevExpress WinForms is not served by any registry).
// Colours, font, image and text options of a control or of a part of one (a grid's rows, headers...).
// Setting a value also switches on its Options.Use* flag, and Changed tells the owner to apply it.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils {
	public class AppearanceObject {
		private Color _backColor = Color.Empty;
		private Color _foreColor = Color.Empty;
		private Color _borderColor = Color.Empty;
		private Font _font;
		private Image _image;
		private int _imageIndex = -1;
		private ContentAlignment _imageAlign = ContentAlignment.MiddleLeft;

		public AppearanceObject() {
			Options = new AppearanceOptions();
			TextOptions = new TextOptions();
			Options.Changed += (s, e) => OnChanged();
			TextOptions.Changed += (s, e) => { Options.UseTextOptions = true; };
		}

		public event EventHandler Changed;

		public AppearanceOptions Options { get; }
		public TextOptions TextOptions { get; }

		public Color BackColor { get { return _backColor; } set { _backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
		public Color ForeColor { get { return _foreColor; } set { _foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
		public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
		public Font Font { get { return _font; } set { _font = value; Options.UseFont = value != null; OnChanged(); } }
		public Image Image { get { return _image; } set { _image = value; Options.UseImage = value != null; OnChanged(); } }
		public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; OnChanged(); } }
		public ContentAlignment ImageAlign { get { return _imageAlign; } set { _imageAlign = value; OnChanged(); } }

		/// <summary>The font in force: this appearance's own when it uses one, else the given one.</summary>
		public Font GetFont(Font defaultFont) {
			return Options.UseFont && _font != null ? _font : defaultFont;
		}

		public Color GetBackColor(Color defaultColor) {
			return Options.UseBackColor && !_backColor.IsEmpty ? _backColor : defaultColor;
		}

		public Color GetForeColor(Color defaultColor) {
			return Options.UseForeColor && !_foreColor.IsEmpty ? _foreColor : defaultColor;
		}

		/// <summary>Copies the values switched on here into another appearance.</summary>
		public void AssignTo(AppearanceObject target) {
			if (Options.UseBackColor) target.BackColor = _backColor;
			if (Options.UseForeColor) target.ForeColor = _foreColor;
			if (Options.UseFont) target.Font = _font;
			if (Options.UseBorderColor) target.BorderColor = _borderColor;
			if (Options.UseTextOptions) {
				target.TextOptions.HAlignment = TextOptions.HAlignment;
				target.TextOptions.VAlignment = TextOptions.VAlignment;
				target.TextOptions.WordWrap = TextOptions.WordWrap;
				target.TextOptions.Trimming = TextOptions.Trimming;
			}
		}

		/// <summary>Sets the used colours and font on a WinForms control.</summary>
		public void ApplyTo(Control control) {
			if (control == null) return;
			if (Options.UseBackColor && !_backColor.IsEmpty) control.BackColor = _backColor;
			if (Options.UseForeColor && !_foreColor.IsEmpty) control.ForeColor = _foreColor;
			if (Options.UseFont && _font != null) control.Font = _font;
		}

		private void OnChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
