// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit (DevExpress WinForms is not served by any registry).
// Settings of a multi-line text editor.

using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemMemoEdit : RepositoryItemTextEdit {
		private ScrollBars _scrollBars = ScrollBars.Vertical;
		private bool _wordWrap = true;
		private int _linesCount;

		public ScrollBars ScrollBars { get { return _scrollBars; } set { _scrollBars = value; OnPropertiesChanged(); } }
		public bool WordWrap { get { return _wordWrap; } set { _wordWrap = value; OnPropertiesChanged(); } }
		public bool AcceptsReturn { get; set; } = true;
		public bool AcceptsTab { get; set; }
		/// <summary>How many lines of text the editor is high when it sizes itself (0: as laid out).</summary>
		public int LinesCount { get { return _linesCount; } set { _linesCount = value; OnPropertiesChanged(); } }

		/// <summary>How many lines high the editor would like to be when it sizes itself and LinesCount is not set.</summary>
		public int PreferredHeightLinesCount { get { return _preferredHeightLinesCount; } set { _preferredHeightLinesCount = value; OnPropertiesChanged(); } }

		private int _preferredHeightLinesCount;
	}
}
