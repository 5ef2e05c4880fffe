/*
 * Extends the single-item selector with a replaceable set of selected items, exposed both typed
 * and through the untyped ISelectItems interface. Each SetSelectedItems call copies the items,
 * updates state, then raises SelectedItemsChanged. OK is enabled only while at least one item is
 * selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common {
	public abstract class MultipleGridSelectorViewModel<T> : SingleItemSelectorViewModel<T>, ISelectItems {

		protected IList<T> SelectedItems;

		public override bool IsMultiSelect => true;

		protected MultipleGridSelectorViewModel(Func<IEnumerable<T>> getObjectsDelegate)
			: base(getObjectsDelegate) {
		}

		/// <summary>
		/// Null passes through as null. An item that is not a T makes the ToList copy throw.
		/// </summary>
		void ISelectItems.SetSelectedItems(IEnumerable items) => SetSelectedItems(items?.Cast<T>());
		IEnumerable ISelectItems.GetSelectedItems() => GetSelectedItems();

		public void SetSelectedItems(IEnumerable<T> items) {
			SelectedItems = items?.ToList();
			UpdateState();
			OnSelectedItemsChanged();
		}

		public IEnumerable<T> GetSelectedItems() => SelectedItems ?? Enumerable.Empty<T>();

		public event EventHandler SelectedItemsChanged;

		protected virtual void OnSelectedItemsChanged() => SelectedItemsChanged?.Invoke(this, EventArgs.Empty);

		protected override bool CanExecuteOkCommand() => GetSelectedItems().Any();
	}
}
