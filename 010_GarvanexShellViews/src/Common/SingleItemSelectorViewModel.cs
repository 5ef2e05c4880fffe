using System;
using Garvanex.Infrastructure.Bindings;
using System.Collections.Generic;

namespace Garvanex.Shell.Views.Common {
	public class SingleItemSelectorViewModel<T> : GridSelectorViewModelBase<T> {

		private readonly Func<IEnumerable<T>> _getObjectsDelegate;

		public SingleItemSelectorViewModel(Func<IEnumerable<T>> getObjectsDelegate) {
			_getObjectsDelegate = getObjectsDelegate;
			// This runs inside the base constructor, before any derived constructor body, so the
			// delegate must be non-null and usable then.
			RefreshData();
		}

		protected void RefreshData() {
			// Refilling with events suspended avoids one list-change notification per added item.
			using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Items, true)) {
				Items.Clear();
				foreach(T item in _getObjectsDelegate()) {
					Items.Add(item);
				}
			}
		}
	}
}
