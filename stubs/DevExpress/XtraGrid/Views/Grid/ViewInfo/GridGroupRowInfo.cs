// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo (DevExpress WinForms is not served by any registry).
// A group row as painted: the column it groups by, and the text it shows (a CustomDrawGroupRow handler may change it).

using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
	public class GridGroupRowInfo : GridRowInfo {
		public GridGroupRowInfo(int rowHandle, Rectangle bounds, GridColumn column, object editValue, string groupText, int level)
			: base(rowHandle, bounds) {
			Column = column;
			EditValue = editValue;
			GroupText = groupText;
			Level = level;
		}

		public GridColumn Column { get; }
		public object EditValue { get; }
		public string GroupText { get; set; }
		public int Level { get; }
	}
}
