// Stand-in for the DevExpress type DevExpress.XtraEditors.LookUpEdit (DevExpress WinForms is not served by any registry).
// The lookup editor: picks one row of a data source (see LookUpEditBase).

using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class LookUpEdit : LookUpEditBase {
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemLookUpEdit Properties {
			get { return (RepositoryItemLookUpEdit)base.Properties; }
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemLookUpEdit();
		}
	}
}
