// Stand-in for the DevExpress type DevExpress.Data.UnboundColumnType (DevExpress WinForms is not served by any registry).
// Value type of a grid column whose data the code supplies.

namespace DevExpress.Data {
	public enum UnboundColumnType {
		Bound,
		Integer,
		Decimal,
		DateTime,
		String,
		Boolean,
		Object
	}
}
