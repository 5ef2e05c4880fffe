// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.IDXDataErrorInfo (DevExpress WinForms is not served by any registry).
// A data item (grid row object) that reports its own errors and those of its properties.

namespace DevExpress.XtraEditors.DXErrorProvider {
	public interface IDXDataErrorInfo {
		void GetPropertyError(string propertyName, ErrorInfo info);
		void GetError(ErrorInfo info);
	}
}
