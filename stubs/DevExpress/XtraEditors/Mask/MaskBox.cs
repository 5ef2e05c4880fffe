// Stand-in for the DevExpress type DevExpress.XtraEditors.Mask.MaskBox (DevExpress WinForms is not served by any registry).
// The text box inside a text editor; it refuses typing that its mask does not allow.

using System.Windows.Forms;

namespace DevExpress.XtraEditors.Mask {
	public class MaskBox : TextBox {
		private string _lastValidText = string.Empty;

		public MaskBox() {
			Mask = new MaskProperties();
		}

		/// <summary>The mask in force; the owning editor hands in its Properties.Mask.</summary>
		public MaskProperties Mask { get; set; }

		/// <summary>The text as typed, before the editor turns it into its value.</summary>
		public string MaskBoxText {
			get { return Text; }
			set { Text = value; }
		}

		protected override void OnTextChanged(System.EventArgs e) {
			if (Mask != null && !Mask.IsValidText(Text, false)) {
				var caret = SelectionStart;
				Text = _lastValidText;
				SelectionStart = System.Math.Max(0, System.Math.Min(caret - 1, Text.Length));
				return;
			}
			_lastValidText = Text;
			base.OnTextChanged(e);
		}
	}
}
