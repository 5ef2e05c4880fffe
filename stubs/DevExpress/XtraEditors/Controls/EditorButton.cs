// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.EditorButton (DevExpress WinForms is not served by any registry).
// A button shown beside an editor's text (the drop-down arrow of a lookup, a clear button...).

using System.Drawing;

namespace DevExpress.XtraEditors.Controls {
	public class EditorButton {
		public EditorButton() : this(ButtonPredefines.Ellipsis) {
		}

		public EditorButton(ButtonPredefines kind) {
			Kind = kind;
		}

		public EditorButton(ButtonPredefines kind, string caption) : this(kind) {
			Caption = caption;
		}

		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; } = string.Empty;
		public Image Image { get; set; }
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public int Width { get; set; } = -1;
		public object Tag { get; set; }
		public string ToolTip { get; set; }

		/// <summary>The text the button shows for its kind.</summary>
		public string DisplayText {
			get {
				if (!string.IsNullOrEmpty(Caption)) return Caption;
				switch (Kind) {
					case ButtonPredefines.Combo:
					case ButtonPredefines.DropDown:
					case ButtonPredefines.Down:
						return "\u25BE";
					case ButtonPredefines.Close:
					case ButtonPredefines.Delete:
					case ButtonPredefines.Clear:
						return "\u00D7";
					case ButtonPredefines.Plus:
						return "+";
					case ButtonPredefines.Minus:
						return "-";
					case ButtonPredefines.Up:
						return "\u25B4";
					case ButtonPredefines.Left:
						return "\u25C2";
					case ButtonPredefines.Right:
						return "\u25B8";
					case ButtonPredefines.OK:
						return "OK";
					case ButtonPredefines.Search:
						return "?";
					default:
						return "...";
				}
			}
		}
	}
}
