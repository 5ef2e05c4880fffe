// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ImageComboBoxItem (DevExpress WinForms is not served by any registry).
// An item of an image combo box: the value it stands for, the text it shows and its image index.

namespace DevExpress.XtraEditors.Controls {
	public class ImageComboBoxItem {
		public ImageComboBoxItem() : this(string.Empty, null, -1) {
		}

		public ImageComboBoxItem(object value) : this(value == null ? string.Empty : value.ToString(), value, -1) {
		}

		public ImageComboBoxItem(string description, object value) : this(description, value, -1) {
		}

		public ImageComboBoxItem(string description, int imageIndex) : this(description, null, imageIndex) {
		}

		public ImageComboBoxItem(string description, object value, int imageIndex) {
			Description = description;
			Value = value;
			ImageIndex = imageIndex;
		}

		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }

		public override string ToString() {
			return Description;
		}
	}
}
