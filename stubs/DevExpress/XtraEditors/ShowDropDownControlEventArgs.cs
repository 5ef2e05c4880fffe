// Stand-in for the DevExpress type DevExpress.XtraEditors.ShowDropDownControlEventArgs (DevExpress WinForms is not served by any registry).
// A drop-down button is about to show its drop-down; a handler may swap or cancel it.

using System;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors {
	public class ShowDropDownControlEventArgs : EventArgs {
		public ShowDropDownControlEventArgs(IDXDropDownControl dropDownControl) {
			DropDownControl = dropDownControl;
		}

		public IDXDropDownControl DropDownControl { get; set; }
		public bool Cancel { get; set; }
	}
}
