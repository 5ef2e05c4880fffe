using System;
using System.ComponentModel;
using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// Keeps an entity map holding the objects of a list's items (the devices of the grid rows), so checks over
    /// entity sets (title uniqueness) see the objects being made. It follows the list from its creation on.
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
