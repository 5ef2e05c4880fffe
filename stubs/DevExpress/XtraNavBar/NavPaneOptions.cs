// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavPaneOptions (DevExpress WinForms is not served by any registry).
// Settings of a nav bar drawn as a navigation pane: its width and which of its buttons show.

namespace DevExpress.XtraNavBar {
	public class NavPaneOptions {
		public int ExpandedWidth { get; set; } = 200;
		public bool ShowExpandButton { get; set; } = true;
		public bool ShowOverflowButton { get; set; } = true;
		public bool ShowOverflowPanel { get; set; } = true;
		public bool ShowSplitter { get; set; } = true;
	}
}
