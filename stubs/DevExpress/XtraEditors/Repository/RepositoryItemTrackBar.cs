// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemTrackBar (DevExpress WinForms is not served by any registry).
// Settings of a track bar: range, ticks and value labels.

using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemTrackBar : RepositoryItem {
		private int _minimum;
		private int _maximum = 10;
		private int _tickFrequency = 1;

		public RepositoryItemTrackBar() {
			Labels = new TrackBarLabelCollection();
			LabelAppearance = new AppearanceObject();
		}

		public int Minimum { get { return _minimum; } set { _minimum = value; OnPropertiesChanged(); } }
		public int Maximum { get { return _maximum; } set { _maximum = value; OnPropertiesChanged(); } }
		public int TickFrequency { get { return _tickFrequency; } set { _tickFrequency = value; OnPropertiesChanged(); } }
		public int SmallChange { get; set; } = 1;
		public int LargeChange { get; set; } = 5;
		public bool ShowLabels { get; set; }
		public bool ShowValueToolTip { get; set; }
		public TrackBarLabelCollection Labels { get; }
		public AppearanceObject LabelAppearance { get; }
	}
}
