// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ErrorInfo (DevExpress WinForms is not served by any registry).
// The error a data item reports for itself or one of its properties: text and severity.

namespace DevExpress.XtraEditors.DXErrorProvider {
	public class ErrorInfo {
		public ErrorInfo() {
		}

		public ErrorInfo(string errorText, ErrorType errorType) {
			ErrorText = errorText;
			ErrorType = errorType;
		}

		public string ErrorText { get; set; } = string.Empty;
		public ErrorType ErrorType { get; set; }
	}
}
