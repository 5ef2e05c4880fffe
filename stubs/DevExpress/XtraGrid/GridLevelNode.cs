// Stand-in for the DevExpress type DevExpress.XtraGrid.GridLevelNode (DevExpress WinForms is not served by any registry).
// A level of master-detail views (the relation a detail view shows). The stand-in shows the main level only; the
// tree is kept so the code that builds it works.

using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid {
	public class GridLevelNode {
		public GridLevelNode() {
			Nodes = new GridLevelNodeCollection();
		}

		public string RelationName { get; set; } = string.Empty;
		public GridLevelNodeCollection Nodes { get; }
	}
}
