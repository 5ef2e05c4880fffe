// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemColorEdit (DevExpress WinForms is not served by any registry).
// Settings of a colour editor (grid columns that show a colour).

using System.Drawing;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemColorEdit : RepositoryItemPopupBase {
		public override string GetDisplayText(object editValue) {
			if (editValue is Color) return ((Color)editValue).Name;
			return base.GetDisplayText(editValue);
		}
	}
}
