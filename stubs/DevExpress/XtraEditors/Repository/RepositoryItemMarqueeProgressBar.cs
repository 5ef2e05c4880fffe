// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar (DevExpress WinForms is not served by any registry).
// Settings of a marquee (busy) progress bar: whether it shows its text, and the animation speed.

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemMarqueeProgressBar : RepositoryItem {
		private bool _showTitle;
		private int _marqueeAnimationSpeed = 100;

		public bool ShowTitle { get { return _showTitle; } set { _showTitle = value; OnPropertiesChanged(); } }
		public int MarqueeAnimationSpeed { get { return _marqueeAnimationSpeed; } set { _marqueeAnimationSpeed = value; OnPropertiesChanged(); } }
		public bool Stopped { get; set; }
	}
}
