// Stand-in for the DevExpress type DevExpress.Utils.Menu.DXPopupMenu (DevExpress WinForms is not served by any registry).
// A popup menu built from DXMenuItems; Show pops it up over a control through a menu manager.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu {
	public class DXPopupMenu : DXSubMenuItem, IDXDropDownControl {
		private ContextMenuStrip _strip;

		public DXPopupMenu() {
		}

		public DXPopupMenu(EventHandler beforePopup) {
			if (beforePopup != null) BeforePopup += beforePopup;
		}

		public event EventHandler BeforePopup;
		public event EventHandler CloseUp;

		public MenuViewType MenuViewType { get; set; }

		public bool Visible {
			get { return _strip != null && _strip.Visible; }
		}

		public void Show(IDXMenuManager manager, Control control, Point position) {
			(manager ?? new SkinMenuManager(null)).ShowPopupMenu(this, control, position);
		}

		public void Hide() {
			_strip?.Close();
		}

		internal void OnBeforePopup(ContextMenuStrip strip) {
			_strip = strip;
			BeforePopup?.Invoke(this, EventArgs.Empty);
		}

		internal void OnCloseUp() {
			_strip = null;
			CloseUp?.Invoke(this, EventArgs.Empty);
		}

		public override void Dispose() {
			Hide();
			base.Dispose();
		}
	}
}
