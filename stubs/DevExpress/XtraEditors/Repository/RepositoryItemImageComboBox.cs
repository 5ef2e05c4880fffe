// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox (DevExpress WinForms is not served by any registry).
// Settings of a combo box whose items carry a value, a description and an image index.

using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemImageComboBox : RepositoryItemPopupBase {
		public RepositoryItemImageComboBox() {
			Items = new ImageComboBoxItemCollection();
			Items.CollectionChanged += (s, e) => OnPropertiesChanged();
		}

		public ImageComboBoxItemCollection Items { get; }
		public object SmallImages { get; set; }
		public object LargeImages { get; set; }

		public override string GetDisplayText(object editValue) {
			var item = Items.GetItem(editValue);
			return item != null ? item.Description : base.GetDisplayText(editValue);
		}
	}
}
