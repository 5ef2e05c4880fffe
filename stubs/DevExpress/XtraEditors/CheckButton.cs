// Stand-in for the DevExpress type DevExpress.XtraEditors.CheckButton (DevExpress WinForms is not served by any registry).
// A push button that stays down while Checked; a click toggles it.

using System;
using System.Drawing;

namespace DevExpress.XtraEditors {
	public class CheckButton : SimpleButton {
		private bool _checked;

		public event EventHandler CheckedChanged;

		public bool Checked {
			get { return _checked; }
			set {
				if (_checked == value) return;
				_checked = value;
				FlatStyle = value ? System.Windows.Forms.FlatStyle.Flat : System.Windows.Forms.FlatStyle.Standard;
				FlatAppearance.BorderColor = SystemColors.Highlight;
				CheckedChanged?.Invoke(this, EventArgs.Empty);
				Invalidate();
			}
		}

		public int GroupIndex { get; set; } = -1;
		public bool AllowAllUnchecked { get; set; } = true;

		protected override void OnClick(EventArgs e) {
			if (!_checked || AllowAllUnchecked || GroupIndex < 0) Checked = !_checked;
			base.OnClick(e);
		}
	}
}
