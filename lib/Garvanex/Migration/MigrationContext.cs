using System;
using System.Collections.Generic;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Migration
{
    /// <summary>
    /// What a migration works with: the session it writes to, a copy of the session's data, the id generator of
    /// new objects, the write path (UpdateObjects) and the kinds of objects it moves, in the order they are
    /// created (parents first).
    /// </summary>
    public abstract class MigrationContext
    {
        private static readonly global::CentralServer.CSObjectTypes[] MigratedKinds =
        {
            global::CentralServer.CSObjectTypes.Organization,
            global::CentralServer.CSObjectTypes.UserGroup,
            global::CentralServer.CSObjectTypes.User,
            global::CentralServer.CSObjectTypes.Device,
            global::CentralServer.CSObjectTypes.DeviceChannel
        };

        protected MigrationContext(EntitySet targetData)
        {
            TargetData = targetData;
            CSObjectTypes = MigratedKinds;
            MigrationManager = new MigrationManager(this);
        }

        public EntitySet TargetData { get; internal set; }

        public IList<CSObjectTypes> CSObjectTypes { get; protected set; }

        public Session Session { get; set; }

        public MigrationData MigrationData { get; set; }

        public IdGenerator IdGenerator { get; set; }

        public Func<UpdateRequest, UpdateResult> UpdateObjects { get; set; }

        public MigrationManager MigrationManager { get; private set; }

        /// <summary>Raised for each resource before it is created on the target.</summary>
        public event EventHandler<ResourceEventArgs> InitializingResource;

        internal void OnInitializingResource(IResource resource)
        {
            var handler = InitializingResource;
            if (handler != null) handler(this, new ResourceEventArgs(resource));
        }
    }
}
