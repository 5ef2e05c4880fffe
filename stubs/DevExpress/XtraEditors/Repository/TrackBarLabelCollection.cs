// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.TrackBarLabelCollection (DevExpress WinForms is not served by any registry).
// The labels of a track bar.

using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository {
	public class TrackBarLabelCollection : Collection<TrackBarLabel> {
		public void AddRange(TrackBarLabel[] labels) {
			foreach (var label in labels) Add(label);
		}
	}
}
