// Stand-in for the DevExpress type DevExpress.Utils.AppearanceOptions (DevExpress WinForms is not served by any registry).
// Which values of an AppearanceObject are in force; a control applies only the values switched on here.

using System;

namespace DevExpress.Utils {
	public class AppearanceOptions {
		private bool _useBackColor;
		private bool _useForeColor;
		private bool _useFont;
		private bool _useBorderColor;
		private bool _useTextOptions;
		private bool _useImage;

		public event EventHandler Changed;

		public bool UseBackColor { get { return _useBackColor; } set { _useBackColor = value; OnChanged(); } }
		public bool UseForeColor { get { return _useForeColor; } set { _useForeColor = value; OnChanged(); } }
		public bool UseFont { get { return _useFont; } set { _useFont = value; OnChanged(); } }
		public bool UseBorderColor { get { return _useBorderColor; } set { _useBorderColor = value; OnChanged(); } }
		public bool UseTextOptions { get { return _useTextOptions; } set { _useTextOptions = value; OnChanged(); } }
		public bool UseImage { get { return _useImage; } set { _useImage = value; OnChanged(); } }

		private void OnChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
