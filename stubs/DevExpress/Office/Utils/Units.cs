// Stand-in for the DevExpress type DevExpress.Office.Utils.Units (DevExpress WinForms is not served by any registry).
// Converts between document units (1/300 inch) and pixels at a given DPI.

using System;

namespace DevExpress.Office.Utils {
	public static class Units {
		public static int DocumentsToPixels(int value, float dpi) {
			return (int)Math.Round(value * dpi / 300f);
		}

		public static int PixelsToDocuments(int value, float dpi) {
			return (int)Math.Round(value * 300f / dpi);
		}
	}
}
