// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection (DevExpress WinForms is not served by any registry).
// The items of an image combo box.

using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls {
	public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem> {
		private int _updateCount;

		public event EventHandler CollectionChanged;

		public void AddRange(ImageComboBoxItem[] items) {
			BeginUpdate();
			foreach (var item in items) Add(item);
			EndUpdate();
		}

		public void Add(string description, object value, int imageIndex) {
			Add(new ImageComboBoxItem(description, value, imageIndex));
		}

		/// <summary>The item whose value is the given one, or null.</summary>
		public ImageComboBoxItem GetItem(object value) {
			foreach (var item in this) {
				if (Equals(item.Value, value)) return item;
			}
			return null;
		}

		public void BeginUpdate() {
			_updateCount++;
		}

		public void EndUpdate() {
			if (_updateCount > 0) _updateCount--;
			OnCollectionChanged();
		}

		protected override void InsertItem(int index, ImageComboBoxItem item) {
			base.InsertItem(index, item);
			OnCollectionChanged();
		}

		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			OnCollectionChanged();
		}

		protected override void SetItem(int index, ImageComboBoxItem item) {
			base.SetItem(index, item);
			OnCollectionChanged();
		}

		protected override void ClearItems() {
			base.ClearItems();
			OnCollectionChanged();
		}

		private void OnCollectionChanged() {
			if (_updateCount == 0) CollectionChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
