// Stand-in for the DevExpress type DevExpress.Utils.HyperlinkClickEventArgs (DevExpress WinForms is not served by any registry).
// The link of a control's HTML text that was clicked.

using System;

namespace DevExpress.Utils {
	public class HyperlinkClickEventArgs : EventArgs {
		/// <summary>The address of the link (href).</summary>
		public string Link { get; set; }
	}
}
