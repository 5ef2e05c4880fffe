using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// The items of every owner's list, one after another in the owners' order (every channel of every device);
    /// it follows the owners list and each owner's list.
    /// </summary>
    public class AggregatedUiBindingList<TOwner, TItem> : UiBindingList<TItem>
    {
        private readonly BindingList<TOwner> _owners;
        private readonly Func<TOwner, BindingList<TItem>> _selector;
        private readonly List<BindingList<TItem>> _watched = new List<BindingList<TItem>>();

        public AggregatedUiBindingList(BindingList<TOwner> owners, Func<TOwner, BindingList<TItem>> selector)
        {
            _owners = owners;
            _selector = selector;
            _owners.ListChanged += (s, e) => Rebuild();
            Rebuild();
        }

        private void Rebuild()
        {
            foreach (var list in _watched)
                list.ListChanged -= Child_ListChanged;
            _watched.Clear();
            _watched.AddRange(_owners.Select(_selector).Where(x => x != null));
            foreach (var list in _watched)
                list.ListChanged += Child_ListChanged;
            Reset(_watched.SelectMany(x => x).ToList());
        }

        private void Child_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                // The item is the same object in both lists; only its notice is passed on.
                var item = ((BindingList<TItem>)sender)[e.NewIndex];
                var index = IndexOf(item);
                if (index >= 0)
                    ResetItem(index);
                return;
            }
            Reset(_watched.SelectMany(x => x).ToList());
        }
    }
}
