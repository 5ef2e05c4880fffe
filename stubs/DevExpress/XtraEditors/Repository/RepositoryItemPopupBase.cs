// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemPopupBase (DevExpress WinForms is not served by any registry).
// Settings of an editor with a drop-down list.

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemPopupBase : RepositoryItemButtonEdit {
		public int PopupWidth { get; set; }
		public int DropDownRows { get; set; } = 7;
	}
}
