// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemCollection (DevExpress WinForms is not served by any registry).
// Editor settings a grid control keeps for its columns.

using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemCollection : Collection<RepositoryItem> {
		public void AddRange(RepositoryItem[] items) {
			foreach (var item in items) Add(item);
		}
	}
}
