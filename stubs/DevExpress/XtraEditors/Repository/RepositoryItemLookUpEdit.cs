// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit (DevExpress WinForms is not served by any registry).
// Settings of a lookup editor: its columns and how its drop-down list looks.

using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase {
		/// <summary>The text shown for a value that is not among the rows.</summary>
		public string NotInListText { get; set; }

		public RepositoryItemLookUpEdit() {
			Columns = new LookUpColumnInfoCollection();
		}

		public LookUpColumnInfoCollection Columns { get; }
		public bool ShowHeader { get; set; } = true;
		public bool ShowFooter { get; set; } = true;
		public bool ShowLines { get; set; } = true;

		/// <summary>Lists the columns of the data source when none were added.</summary>
		public void ForceInitialize() {
			if (Columns.Count > 0) return;
			var rows = GetRows();
			if (rows.Count == 0) return;
			if (!string.IsNullOrEmpty(DisplayMember)) Columns.Add(new LookUpColumnInfo(DisplayMember));
		}

		/// <summary>Sizes the drop-down to its content; the WinForms list sizes itself, so this only lists the columns.</summary>
		public void BestFit() {
			ForceInitialize();
		}
	}
}
