// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection (DevExpress WinForms is not served by any registry).
// The columns of a lookup editor's drop-down list.

using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls {
	public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo> {
		public void AddRange(LookUpColumnInfo[] columns) {
			foreach (var column in columns) Add(column);
		}

		public LookUpColumnInfo this[string fieldName] {
			get {
				foreach (var column in this) {
					if (column.FieldName == fieldName) return column;
				}
				return null;
			}
		}
	}
}
