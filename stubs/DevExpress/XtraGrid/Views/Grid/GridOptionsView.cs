// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridOptionsView (DevExpress WinForms is not served by any registry).
// What a grid view shows: group panel, row indicator, grid lines, column headers; whether columns fill its width.

using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid {
	/// <summary>
	/// Setting any of the seven field-backed properties calls OnChanged, which GridView's
	/// constructor hooks to LayoutChanged; the other auto-properties only store their value.
	/// </summary>
	public class GridOptionsView : ColumnViewOptionsView {
		public bool ShowGroupPanel { get { return _showGroupPanel; } set { _showGroupPanel = value; OnChanged(); } }
		public bool ShowIndicator { get { return _showIndicator; } set { _showIndicator = value; OnChanged(); } }
		public bool ShowColumnHeaders { get { return _showColumnHeaders; } set { _showColumnHeaders = value; OnChanged(); } }
		public DefaultBoolean ShowHorizontalLines { get { return _showHorizontalLines; } set { _showHorizontalLines = value; OnChanged(); } }
		public DefaultBoolean ShowVerticalLines { get { return _showVerticalLines; } set { _showVerticalLines = value; OnChanged(); } }
		public bool ColumnAutoWidth { get { return _columnAutoWidth; } set { _columnAutoWidth = value; OnChanged(); } }
		public bool RowAutoHeight { get { return _rowAutoHeight; } set { _rowAutoHeight = value; OnChanged(); } }
		public bool ShowGroupExpandCollapseButtons { get; set; } = true;
		public bool ShowDetailButtons { get; set; } = true;
		public bool ShowFooter { get; set; }
		public bool AutoCalcPreviewLineCount { get; set; }
		public int BestFitMaxRowCount { get; set; } = -1;

		private bool _showGroupPanel = true;
		private bool _showIndicator = true;
		private bool _showColumnHeaders = true;
		private DefaultBoolean _showHorizontalLines = DefaultBoolean.Default;
		private DefaultBoolean _showVerticalLines = DefaultBoolean.Default;
		private bool _columnAutoWidth = true;
		private bool _rowAutoHeight;
	}
}
