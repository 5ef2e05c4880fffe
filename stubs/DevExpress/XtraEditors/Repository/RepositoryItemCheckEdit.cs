// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit (DevExpress WinForms is not served by any registry).
// Settings of a check editor (also used by grid columns that show a check box).

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit {
	}
}
