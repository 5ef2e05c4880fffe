// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ChangingEventArgs (DevExpress WinForms is not served by any registry).
// An editor's value is about to change; a handler may cancel the change.

using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls {
	public class ChangingEventArgs : CancelEventArgs {
		public ChangingEventArgs(object oldValue, object newValue) {
			OldValue = oldValue;
			NewValue = newValue;
		}

		public object OldValue { get; }
		public object NewValue { get; set; }
	}
}
