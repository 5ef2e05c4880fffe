// Stand-in for the DevExpress type DevExpress.XtraEditors.ImageComboBoxEdit (DevExpress WinForms is not served by any registry).
// A drop-down of Properties.Items: shows each item's Description, the EditValue is the picked item's Value.

using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class ImageComboBoxEdit : PopupBaseEdit {
		public ImageComboBoxEdit() {
			Properties.Items.CollectionChanged += (s, e) => RefreshEntries();
			RefreshEntries();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemImageComboBox Properties {
			get { return (RepositoryItemImageComboBox)base.Properties; }
		}

		public ImageComboBoxItem SelectedItem {
			get { return (ImageComboBoxItem)GetEntry(ItemIndex)?.Row; }
			set { EditValue = value?.Value; }
		}

		public int SelectedIndex {
			get { return ItemIndex; }
			set { ItemIndex = value; }
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemImageComboBox();
		}

		protected override IEnumerable<PopupEntry> GetEntries() {
			if (!(base.Properties is RepositoryItemImageComboBox)) yield break;
			foreach (var item in Properties.Items) {
				yield return new PopupEntry(item.Description, item.Value, item);
			}
		}
	}
}
