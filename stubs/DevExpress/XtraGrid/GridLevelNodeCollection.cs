// Stand-in for the DevExpress type DevExpress.XtraGrid.GridLevelNodeCollection (DevExpress WinForms is not served by any registry).
// The child levels of a GridLevelNode.

using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid {
	public class GridLevelNodeCollection : Collection<GridLevelNode> {
		public void AddRange(GridLevelNode[] nodes) {
			foreach (var node in nodes) Add(node);
		}
	}
}
