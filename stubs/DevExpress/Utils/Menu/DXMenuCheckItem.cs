// Stand-in for the DevExpress type DevExpress.Utils.Menu.DXMenuCheckItem (DevExpress WinForms is not served by any registry).
// A menu entry with a check mark that picking it toggles.

using System;

namespace DevExpress.Utils.Menu {
	public class DXMenuCheckItem : DXMenuItem {
		private bool _checked;

		public DXMenuCheckItem() {
		}

		public DXMenuCheckItem(string caption) : base(caption) {
		}

		public DXMenuCheckItem(string caption, bool check) : base(caption) {
			_checked = check;
		}

		public event EventHandler CheckedChanged;

		public bool Checked {
			get { return _checked; }
			set {
				if (_checked == value) return;
				_checked = value;
				CheckedChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected override void OnClick() {
			Checked = !Checked;
			base.OnClick();
		}
	}
}
