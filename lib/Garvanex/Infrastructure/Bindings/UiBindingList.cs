using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A BindingList that can be refilled in one go: Reset replaces the items and raises a single
    /// Reset notice instead of one per item.
    /// </summary>
    public class UiBindingList<T> : BindingList<T>
    {
        public UiBindingList()
        {
        }

        public UiBindingList(IList<T> items)
            : base(items)
        {
        }

        /// <summary>
        /// Replaces the items with <paramref name="items"/> (or empties the list).
        /// </summary>
        /// <summary>Adds the items with one Reset notice.</summary>
        public void AddRange(IEnumerable<T> items)
        {
            var raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                foreach (var item in items)
                    Add(item);
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            if (raise) ResetBindings();
        }

        /// <summary>
        /// Raised after every added, removed or replaced item and after clearing, also while list-change
        /// notices are suspended (for followers that must see each item at once, as entity maps do).
        /// </summary>
        public event EventHandler ItemsChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnItemsChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnItemsChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnItemsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnItemsChanged();
        }

        private void OnItemsChanged()
        {
            var handler = ItemsChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void Reset(IEnumerable<T> items = null)
        {
            var raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                ClearItems();
                if (items != null)
                    foreach (var item in items) Add(item);
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            ResetBindings();
        }
    }
}
