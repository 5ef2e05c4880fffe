using System;
using System.Collections.Generic;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Migration
{
    /// <summary>
    /// An import into the configuration of the connected server: the target configuration (a copy of the
    /// session's cache, so previews change nothing), the kinds of objects imported, where new ids come from and how
    /// the objects are sent to the server.
    /// </summary>
    public abstract class MigrationContext
    {
        private MigrationManager _migrationManager;

        protected MigrationContext(EntitySet targetSet)
        {
            TargetSet = targetSet ?? new EntitySet();
        }

        public EntitySet TargetSet { get; private set; }

        public Session Session { get; set; }

        public MigrationData MigrationData { get; set; }

        public IdGenerator IdGenerator { get; set; }

        public Func<UpdateRequest, UpdateResult> UpdateObjects { get; set; }

        public MigrationManager MigrationManager
        {
            get { return _migrationManager ?? (_migrationManager = new MigrationManager(this)); }
        }

        /// <summary>The kinds imported, in the order they are created (an object after those it refers to).</summary>
        public virtual IEnumerable<CSObjectTypes> CSObjectTypes
        {
            get
            {
                return new[]
                {
                    global::CentralServer.CSObjectTypes.Server,
                    global::CentralServer.CSObjectTypes.Organization,
                    global::CentralServer.CSObjectTypes.UserGroup,
                    global::CentralServer.CSObjectTypes.User,
                    global::CentralServer.CSObjectTypes.Device,
                    global::CentralServer.CSObjectTypes.DeviceChannel,
                    global::CentralServer.CSObjectTypes.Event,
                    global::CentralServer.CSObjectTypes.Action,
                    global::CentralServer.CSObjectTypes.EventActionRule,
                };
            }
        }

        /// <summary>Raised for every resource before it is created.</summary>
        public event EventHandler<ResourceEventArgs> InitializingResource;

        protected internal virtual void OnInitializingResource(IResource resource)
        {
            var handler = InitializingResource;
            if (handler != null) handler(this, new ResourceEventArgs(resource));
        }
    }
}
