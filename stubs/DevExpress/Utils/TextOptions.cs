// Stand-in for the DevExpress type DevExpress.Utils.TextOptions (DevExpress WinForms is not served by any registry).
// Alignment, wrapping and trimming of the text an appearance paints.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils {
	public class TextOptions {
		private HorzAlignment _hAlignment;
		private VertAlignment _vAlignment;
		private WordWrap _wordWrap;
		private Trimming _trimming;

		public event EventHandler Changed;

		public HorzAlignment HAlignment { get { return _hAlignment; } set { _hAlignment = value; OnChanged(); } }
		public VertAlignment VAlignment { get { return _vAlignment; } set { _vAlignment = value; OnChanged(); } }
		public WordWrap WordWrap { get { return _wordWrap; } set { _wordWrap = value; OnChanged(); } }
		public Trimming Trimming { get { return _trimming; } set { _trimming = value; OnChanged(); } }

		/// <summary>The WinForms content alignment these options give (Near/Top when left at Default).</summary>
		public ContentAlignment ToContentAlignment(ContentAlignment defaultAlignment) {
			int column = _hAlignment == HorzAlignment.Center ? 1 : _hAlignment == HorzAlignment.Far ? 2 : _hAlignment == HorzAlignment.Near ? 0 : -1;
			int row = _vAlignment == VertAlignment.Center ? 1 : _vAlignment == VertAlignment.Bottom ? 2 : _vAlignment == VertAlignment.Top ? 0 : -1;
			int defaultValue = (int)defaultAlignment;
			int defaultRow = defaultValue >= 0x100 ? 2 : defaultValue >= 0x10 ? 1 : 0;
			int defaultColumn = (defaultValue >> (4 * defaultRow)) == 4 ? 2 : (defaultValue >> (4 * defaultRow)) == 2 ? 1 : 0;
			if (column < 0) column = defaultColumn;
			if (row < 0) row = defaultRow;
			return (ContentAlignment)((1 << column) << (4 * row));
		}

		/// <summary>The text format flags these options give, for painting with TextRenderer.</summary>
		public TextFormatFlags ToTextFormatFlags() {
			var flags = TextFormatFlags.Default;
			if (_hAlignment == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
			else if (_hAlignment == HorzAlignment.Far) flags |= TextFormatFlags.Right;
			if (_vAlignment == VertAlignment.Center || _vAlignment == VertAlignment.Default) flags |= TextFormatFlags.VerticalCenter;
			else if (_vAlignment == VertAlignment.Bottom) flags |= TextFormatFlags.Bottom;
			if (_wordWrap == WordWrap.Wrap) flags |= TextFormatFlags.WordBreak;
			else flags |= TextFormatFlags.SingleLine;
			if (_trimming == Trimming.EllipsisCharacter || _trimming == Trimming.EllipsisWord) flags |= TextFormatFlags.EndEllipsis;
			else if (_trimming == Trimming.EllipsisPath) flags |= TextFormatFlags.PathEllipsis;
			return flags;
		}

		private void OnChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
