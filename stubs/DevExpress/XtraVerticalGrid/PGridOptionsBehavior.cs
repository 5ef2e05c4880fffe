// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.PGridOptionsBehavior (DevExpress WinForms is not served by any registry).
// Behaviour of a property grid: the order of its rows.

using System;

namespace DevExpress.XtraVerticalGrid {
	public class PGridOptionsBehavior {
		private PropertySort _propertySort = PropertySort.Categorized;

		public event EventHandler Changed;

		public PropertySort PropertySort {
			get { return _propertySort; }
			set { _propertySort = value; Changed?.Invoke(this, EventArgs.Empty); }
		}
	}
}
