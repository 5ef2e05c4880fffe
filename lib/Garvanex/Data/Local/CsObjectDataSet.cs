using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using CentralServer;

namespace Garvanex.Data.Local
{
    /// <summary>
    /// Objects a wizard or editor works on locally before they are sent in one update request: one row
    /// collection per object type, keyed by the model type. Resources lists the resource table: besides the
    /// rows loaded into it, a new resource object added to its own collection (a group or user made in a
    /// wizard) is listed there until it is removed, so other pages can pick it (Resource rows are never sent).
    /// </summary>
    public class CsObjectDataSet
    {
        private readonly Dictionary<Type, IRowCollection> _collections = new Dictionary<Type, IRowCollection>();

        public CsObjectDataSet()
        {
            Organizations = Add<Organization>();
            UserGroups = Add<UserGroup>();
            Users = Add<User>();
            Servers = Add<Server>();
            Channels = Add<DeviceChannel>();
            Events = Add<Event>();
            Actions = Add<CentralServer.Action>();
            EventActionRules = Add<EventActionRule>();
            Resources = Add<Resource>();
            Permissions = Add<Permission>();
            Relations = Add<Relation>();
            foreach (var collection in _collections.Values.Where(x => x != Resources && typeof(IResource).IsAssignableFrom(x.ObjectType)))
                ((INotifyCollectionChanged)collection).CollectionChanged += ResourceObjects_CollectionChanged;
        }

        private void ResourceObjects_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (ICsObjectRow row in e.OldItems ?? new ICsObjectRow[0])
            {
                foreach (var listed in Resources.Where(x => x.CsObject.Id == row.CsObject.Id).ToList())
                    Resources.Remove(listed);
            }
            foreach (ICsObjectRow row in e.NewItems ?? new ICsObjectRow[0])
            {
                if (row.CsObject.IsNew())
                    Resources.Add(new CsObjectRow<Resource>(new Resource((IResource)row.CsObject)));
            }
        }

        public IDictionary<Type, IRowCollection> Collections
        {
            get { return _collections; }
        }

        public RowCollection<Organization> Organizations { get; private set; }

        public RowCollection<UserGroup> UserGroups { get; private set; }

        public RowCollection<User> Users { get; private set; }

        public RowCollection<Server> Servers { get; private set; }

        public RowCollection<DeviceChannel> Channels { get; private set; }

        public RowCollection<Event> Events { get; private set; }

        public RowCollection<CentralServer.Action> Actions { get; private set; }

        public RowCollection<EventActionRule> EventActionRules { get; private set; }

        public RowCollection<Resource> Resources { get; private set; }

        public RowCollection<Permission> Permissions { get; private set; }

        public RowCollection<Relation> Relations { get; private set; }

        /// <summary>A plain row for the object, typed by the object's own type.</summary>
        public ICsObjectRow GetNewRow(ICSObject csObject)
        {
            return (ICsObjectRow)Activator.CreateInstance(typeof(CsObjectRow<>).MakeGenericType(csObject.GetType()), csObject);
        }

        /// <summary>Every row of every collection that is a T.</summary>
        public IEnumerable<T> GetCollection<T>()
        {
            return _collections.Values.SelectMany(x => x.OfType<T>());
        }

        private RowCollection<T> Add<T>() where T : ICSObject
        {
            var collection = new RowCollection<T>();
            _collections.Add(typeof(T), collection);
            return collection;
        }
    }
}
