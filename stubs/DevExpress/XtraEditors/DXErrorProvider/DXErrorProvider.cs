// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider (DevExpress WinForms is not served by any registry).
// Shows an error icon with its text: an editor's error goes to its ErrorText (the editor shows the icon inside
// itself, so its layout stays as it is), another control's to the WinForms ErrorProvider.

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider {
	public class DXErrorProvider : Component {
		private readonly ErrorProvider _errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
		private readonly Dictionary<Control, ErrorInfo> _errors = new Dictionary<Control, ErrorInfo>();

		public DXErrorProvider() {
		}

		public DXErrorProvider(ContainerControl parentControl) {
			ContainerControl = parentControl;
		}

		public DXErrorProvider(IContainer container) {
			container?.Add(this);
		}

		public ContainerControl ContainerControl {
			get { return _errorProvider.ContainerControl; }
			set { _errorProvider.ContainerControl = value; }
		}

		public object DataSource { get; set; }
		public string DataMember { get; set; }

		public void SetError(Control control, string errorText) {
			SetError(control, errorText, string.IsNullOrEmpty(errorText) ? ErrorType.None : ErrorType.Default);
		}

		public void SetError(Control control, string errorText, ErrorType errorType) {
			if (control == null) return;
			if (string.IsNullOrEmpty(errorText) || errorType == ErrorType.None) {
				_errors.Remove(control);
				errorText = string.Empty;
			} else {
				_errors[control] = new ErrorInfo(errorText, errorType);
			}
			// An editor shows its error itself; other controls get the WinForms error icon.
			var edit = control as BaseEdit;
			if (edit != null) edit.ErrorText = errorText;
			else _errorProvider.SetError(control, errorText);
		}

		public string GetError(Control control) {
			ErrorInfo info;
			return control != null && _errors.TryGetValue(control, out info) ? info.ErrorText : string.Empty;
		}

		public void ClearErrors() {
			foreach (var control in new List<Control>(_errors.Keys)) SetError(control, null);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) _errorProvider.Dispose();
			base.Dispose(disposing);
		}
	}
}
