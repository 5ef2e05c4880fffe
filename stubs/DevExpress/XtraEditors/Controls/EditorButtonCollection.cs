// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.EditorButtonCollection (DevExpress WinForms is not served by any registry).
// The buttons of a button editor, in order.

using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls {
	public class EditorButtonCollection : Collection<EditorButton> {
		public event EventHandler CollectionChanged;

		public void AddRange(EditorButton[] buttons) {
			foreach (var button in buttons) base.InsertItem(Count, button);
			OnCollectionChanged();
		}

		protected override void InsertItem(int index, EditorButton item) {
			base.InsertItem(index, item);
			OnCollectionChanged();
		}

		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			OnCollectionChanged();
		}

		protected override void SetItem(int index, EditorButton item) {
			base.SetItem(index, item);
			OnCollectionChanged();
		}

		protected override void ClearItems() {
			base.ClearItems();
			OnCollectionChanged();
		}

		private void OnCollectionChanged() {
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
