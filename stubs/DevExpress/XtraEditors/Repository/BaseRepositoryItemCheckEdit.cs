// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit (DevExpress WinForms is not served by any registry).
// Settings of a check box editor: caption, glyph style and alignment.

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public class BaseRepositoryItemCheckEdit : RepositoryItem {
		private string _caption = string.Empty;
		private CheckStyles _checkStyle = CheckStyles.Standard;

		public BaseRepositoryItemCheckEdit() {
			AutoHeight = true;
		}

		public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; OnPropertiesChanged(); } }
		public CheckStyles CheckStyle { get { return _checkStyle; } set { _checkStyle = value; OnPropertiesChanged(); } }
		public HorzAlignment GlyphAlignment { get; set; }
		public VertAlignment GlyphVAlignment { get; set; }
		public bool FullFocusRect { get; set; }
		public bool AllowGrayed { get; set; }
		public int RadioGroupIndex { get; set; } = -1;
		public bool AutoWidth { get; set; }

		public override string GetDisplayText(object editValue) {
			return editValue is bool && (bool)editValue ? "Checked" : "Unchecked";
		}
	}
}
