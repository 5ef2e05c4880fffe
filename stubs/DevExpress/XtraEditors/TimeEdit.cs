// Stand-in for the DevExpress type DevExpress.XtraEditors.TimeEdit (DevExpress WinForms is not served by any registry).
// A time-of-day editor: the text is the time in Properties.EditMask's format, the EditValue a DateTime.

using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class TimeEdit : ButtonEdit {
		public TimeEdit() {
			base.EditValue = DateTime.Today;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemTimeEdit Properties {
			get { return (RepositoryItemTimeEdit)base.Properties; }
		}

		public DateTime Time {
			get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
			set { EditValue = value; }
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemTimeEdit();
		}

		protected override string FormatEditValue(object value) {
			if (value is DateTime) return ((DateTime)value).ToString(TimeFormat, CultureInfo.CurrentCulture);
			if (value is TimeSpan) return DateTime.Today.Add((TimeSpan)value).ToString(TimeFormat, CultureInfo.CurrentCulture);
			return base.FormatEditValue(value);
		}

		protected override object ParseEditText(string text) {
			DateTime time;
			if (DateTime.TryParseExact(text, TimeFormat, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out time)) {
				var day = EditValue is DateTime ? ((DateTime)EditValue).Date : DateTime.Today;
				return day.Add(time.TimeOfDay);
			}
			return EditValue;
		}

		private string TimeFormat {
			get {
				var mask = Properties.EditMask;
				if (string.IsNullOrEmpty(mask) || mask == "T") return CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
				if (mask == "t") return CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
				return mask;
			}
		}
	}
}
