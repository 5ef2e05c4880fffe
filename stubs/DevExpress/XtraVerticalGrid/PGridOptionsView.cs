// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.PGridOptionsView (DevExpress WinForms is not served by any registry).
// View settings of a property grid (kept; the WinForms property grid draws its own lines and rows).

namespace DevExpress.XtraVerticalGrid {
	public class PGridOptionsView {
		public bool AutoScaleBands { get; set; }
		public int FixedLineWidth { get; set; } = 2;
		public int MinRowAutoHeight { get; set; }
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowVertLines { get; set; } = true;
		public bool ShowRootCategories { get; set; } = true;
	}
}
