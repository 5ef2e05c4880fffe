// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ButtonPressedEventArgs (DevExpress WinForms is not served by any registry).
// Which editor button the user clicked.

using System;

namespace DevExpress.XtraEditors.Controls {
	public class ButtonPressedEventArgs : EventArgs {
		public ButtonPressedEventArgs(EditorButton button) {
			Button = button;
		}

		public EditorButton Button { get; }
	}
}
