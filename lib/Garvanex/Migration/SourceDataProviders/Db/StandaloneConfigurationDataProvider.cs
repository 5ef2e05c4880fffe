using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Migration.SourceDataProviders.Db
{
    /// <summary>
    /// The objects of a configuration read from a standalone server's configuration database, given as an entity
    /// set, and the target server that the database's server stands for.
    /// </summary>
    public class StandaloneConfigurationDataProvider : IConfigurationDataProvider
    {
        private readonly MigrationContext _context;

        public StandaloneConfigurationDataProvider(MigrationContext context)
        {
            _context = context;
        }

        public EntitySet EntitySet { get; set; }

        public int TargetServerId { get; set; }

        public IEnumerable<ICSObject> GetObjects()
        {
            if (EntitySet == null)
                return Enumerable.Empty<ICSObject>();
            return EntitySet.Values.SelectMany(x => x.Objects).ToList();
        }
    }
}
