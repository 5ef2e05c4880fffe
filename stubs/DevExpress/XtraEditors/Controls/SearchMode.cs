// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.SearchMode (DevExpress WinForms is not served by any registry).
// How a lookup editor searches as the user types.

namespace DevExpress.XtraEditors.Controls {
	public enum SearchMode {
		AutoComplete,
		AutoFilter,
		OnlyInPopup,
		AutoSearch
	}
}
