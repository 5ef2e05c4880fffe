// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit (DevExpress WinForms is not served by any registry).
// Settings of a time-of-day editor: the format it shows and edits in.

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit {
		private string _editMask = "T";

		public string EditMask { get { return _editMask; } set { _editMask = value; OnPropertiesChanged(); } }
	}
}
