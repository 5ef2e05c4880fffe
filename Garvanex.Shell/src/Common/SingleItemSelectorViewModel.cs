/*
 * Fills the inherited Items list from a supplied delegate when constructed, and can refill it
 * later through RefreshData.
 */
using System;
using Garvanex.Infrastructure.Bindings;
using System.Collections.Generic;

namespace Garvanex.Shell.Views.Common {
	public class SingleItemSelectorViewModel<T> : GridSelectorViewModelBase<T> {

		private readonly Func<IEnumerable<T>> _getObjectsDelegate;

		public SingleItemSelectorViewModel(Func<IEnumerable<T>> getObjectsDelegate) {
			_getObjectsDelegate = getObjectsDelegate;
			RefreshData();
		}

		public SingleItemSelectorViewModel(Func<IEnumerable<T>> getObjectsDelegate, UpdateDefinitionsFlags flags)
			: this(getObjectsDelegate) {
		}

		/// <summary>current preselects the listed item equal to it.</summary>
		public SingleItemSelectorViewModel(Func<IEnumerable<T>> getObjectsDelegate, object current, UpdateDefinitionsFlags flags)
			: this(getObjectsDelegate) {
			// Equals compares by value where T overrides it. When nothing matches, Current is set
			// to default(T).
			Current = System.Linq.Enumerable.FirstOrDefault(Items, x => Equals(x, current));
		}

		protected void RefreshData() {
			// Change events on Items are suspended while the list is cleared and refilled. The
			// delegate is called once per refresh.
			using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Items, true)) {
				Items.Clear();
				foreach(T item in _getObjectsDelegate()) {
					Items.Add(item);
				}
			}
		}
	}
}
