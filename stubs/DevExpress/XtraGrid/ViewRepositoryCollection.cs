// Stand-in for the DevExpress type DevExpress.XtraGrid.ViewRepositoryCollection (DevExpress WinForms is not served by any registry).
// The views a grid control holds; adding a view attaches it to the control.

using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid {
	public class ViewRepositoryCollection : Collection<BaseView> {
		private readonly GridControl _gridControl;

		public ViewRepositoryCollection(GridControl gridControl) {
			_gridControl = gridControl;
		}

		public void AddRange(BaseView[] views) {
			foreach (var view in views) Add(view);
		}

		protected override void InsertItem(int index, BaseView item) {
			if (Contains(item)) return;
			base.InsertItem(index, item);
			item.GridControl = _gridControl;
		}
	}
}
