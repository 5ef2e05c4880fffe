// Stand-in for the DevExpress type DevExpress.XtraNavBar.LinkSelectionModeType (DevExpress WinForms is not served by any registry).
// How many links of a nav bar stay selected.

namespace DevExpress.XtraNavBar {
	public enum LinkSelectionModeType {
		None,
		OneInGroup,
		OneInControl,
		AllGroups,
		OneInGroupAndAllowAutoSelect
	}
}
