using System;
using System.ComponentModel;
using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// Keeps an entity map holding the objects of a list's items (the devices of the grid rows), so checks over
    /// entity sets (title uniqueness) see the objects being made. It follows the list from its creation on,
    /// item by item when the list is a UiBindingList.
    /// </summary>
    public class BindingListToMapSynchronoizationManager<TItem, TObject> where TObject : ICSObject
    {
        private readonly BindingList<TItem> _list;
        private readonly EntityMap<TObject> _map;
        private readonly Func<TItem, TObject> _selector;

        public BindingListToMapSynchronoizationManager(BindingList<TItem> list, EntityMap<TObject> map, Func<TItem, TObject> selector)
        {
            _list = list;
            _map = map;
            _selector = selector;
            // A UiBindingList tells of each item even while its list-change notices are suspended (the devices
            // added in one go must count for the titles of the next ones).
            var uiList = list as Garvanex.Infrastructure.Bindings.UiBindingList<TItem>;
            if (uiList != null)
                uiList.ItemsChanged += (s, e) => Rebuild();
            _list.ListChanged += (s, e) => Rebuild();
            Rebuild();
        }

        private void Rebuild()
        {
            _map.Clear();
            foreach (var csObject in _list.Select(_selector).Where(x => x != null))
                _map[csObject.Id] = csObject;
        }
    }
}
