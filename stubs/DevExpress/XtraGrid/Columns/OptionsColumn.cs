// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.OptionsColumn (DevExpress WinForms is not served by any registry).
// What the user may do with a grid column.

using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns {
	public class OptionsColumn {
		public bool AllowEdit { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool AllowSort { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public bool FixedWidth { get; set; }
		public bool ReadOnly { get; set; }
		public DefaultBoolean Printable { get; set; } = DefaultBoolean.Default;
		public bool ShowCaption { get; set; } = true;
	}
}
