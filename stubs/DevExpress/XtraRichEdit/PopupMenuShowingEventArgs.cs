// Stand-in for the DevExpress type DevExpress.XtraRichEdit.PopupMenuShowingEventArgs (DevExpress WinForms is not served by any registry).
// A rich-edit control is about to show its context menu; a handler may replace Menu.

using System;
using DevExpress.XtraRichEdit.Menu;

namespace DevExpress.XtraRichEdit {
	public class PopupMenuShowingEventArgs : EventArgs {
		public PopupMenuShowingEventArgs(RichEditPopupMenu menu) {
			Menu = menu;
		}

		public RichEditPopupMenu Menu { get; set; }
	}
}
