// Stand-in for the DevExpress type DevExpress.Data.SelectionChangedEventArgs (DevExpress WinForms is not served by any registry).
// The selected rows of a view changed: Add/Remove of one row, or Refresh for many.

using System;
using System.ComponentModel;

namespace DevExpress.Data {
	public class SelectionChangedEventArgs : EventArgs {
		public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) {
		}

		public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) {
			Action = action;
			ControllerRow = controllerRow;
		}

		public CollectionChangeAction Action { get; }
		public int ControllerRow { get; }
	}
}
