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

		/// <param name="updateFlags">The definitions refreshed before the list is read (kept for the caller; None: the cache as it is).</param>
		public SingleItemSelectorViewModel(Func<IEnumerable<T>> getObjectsDelegate, UpdateDefinitionsFlags updateFlags)
			: this(getObjectsDelegate) {
			UpdateFlags = updateFlags;
		}

		/// <param name="currentKey">The key of the item the caller has now (Guid.Empty: none); the caller may still set Current.</param>
		public SingleItemSelectorViewModel(Func<IEnumerable<T>> getObjectsDelegate, Guid currentKey, UpdateDefinitionsFlags updateFlags)
			: this(getObjectsDelegate, updateFlags) {
			CurrentKey = currentKey;
		}

		public UpdateDefinitionsFlags UpdateFlags { get; private set; }

		public Guid CurrentKey { get; private set; }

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
