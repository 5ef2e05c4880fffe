// Stand-in for the DevExpress type DevExpress.XtraEditors.LookUpEditBase (DevExpress WinForms is not served by any registry).
// An editor that picks one row of Properties.DataSource: the list shows each row's DisplayMember,
// the EditValue is the picked row's ValueMember (or the row itself without one).

using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class LookUpEditBase : PopupBaseEdit {
		public LookUpEditBase() {
			Properties.DataSourceChanged += (s, e) => RefreshEntries();
			RefreshEntries();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemLookUpEditBase Properties {
			get { return (RepositoryItemLookUpEditBase)base.Properties; }
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemLookUpEditBase();
		}

		protected override IEnumerable<PopupEntry> GetEntries() {
			if (!(base.Properties is RepositoryItemLookUpEditBase)) yield break;
			foreach (var row in Properties.GetRows()) {
				yield return new PopupEntry(Properties.GetRowDisplayText(row), Properties.GetKeyValue(row), row);
			}
		}
	}
}
