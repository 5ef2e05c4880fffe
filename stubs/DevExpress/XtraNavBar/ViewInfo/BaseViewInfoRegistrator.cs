// Stand-in for the DevExpress type DevExpress.XtraNavBar.ViewInfo.BaseViewInfoRegistrator (DevExpress WinForms is not served by any registry).
// Names the paint style a nav bar uses.

namespace DevExpress.XtraNavBar.ViewInfo {
	public abstract class BaseViewInfoRegistrator {
		public abstract string ViewName { get; }
	}
}
