using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Data.Local
{
    /// <summary>
    /// Objects a wizard or editor works on locally before they are sent in one update request: one row
    /// collection per object type, keyed by the model type.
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
