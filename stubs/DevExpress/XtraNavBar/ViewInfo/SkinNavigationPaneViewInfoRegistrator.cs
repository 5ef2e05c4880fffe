// Stand-in for the DevExpress type DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator (DevExpress WinForms is not served by any registry).
// The navigation-pane paint style of a skin.

namespace DevExpress.XtraNavBar.ViewInfo {
	public class SkinNavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator {
		public SkinNavigationPaneViewInfoRegistrator() : this("DevExpress Style") {
		}

		public SkinNavigationPaneViewInfoRegistrator(string skinName) {
			SkinName = skinName;
		}

		public string SkinName { get; }

		public override string ViewName {
			get { return "SkinNavigationPane"; }
		}
	}
}
