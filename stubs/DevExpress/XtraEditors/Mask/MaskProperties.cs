// Stand-in for the DevExpress type DevExpress.XtraEditors.Mask.MaskProperties (DevExpress WinForms is not served by any registry).
// The input mask of a text editor. A RegEx mask refuses text that does not match it; a Numeric mask only numbers.

using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask {
	public class MaskProperties {
		public MaskType MaskType { get; set; }
		public string EditMask { get; set; } = string.Empty;
		public AutoCompleteType AutoComplete { get; set; }
		public bool ShowPlaceHolders { get; set; } = true;
		public bool UseMaskAsDisplayFormat { get; set; }

		/// <summary>Whether the user may type this text: for a RegEx mask a prefix of a match is let through while typing.</summary>
		public bool IsValidText(string text, bool complete) {
			if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(EditMask)) return true;
			switch (MaskType) {
				case MaskType.RegEx:
					if (Regex.IsMatch(text, "^(?:" + EditMask + ")$")) return true;
					return !complete;
				case MaskType.Numeric:
					decimal number;
					return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number) || (!complete && (text == "-" || text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
				default:
					return true;
			}
		}
	}
}
