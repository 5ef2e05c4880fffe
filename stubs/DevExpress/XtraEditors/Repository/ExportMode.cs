// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.ExportMode (DevExpress WinForms is not served by any registry).
// What a grid exports for a cell: its value or its display text.

namespace DevExpress.XtraEditors.Repository {
	public enum ExportMode {
		Default,
		Value,
		DisplayText
	}
}
