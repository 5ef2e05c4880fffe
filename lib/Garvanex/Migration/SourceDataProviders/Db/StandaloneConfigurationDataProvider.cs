using Garvanex.Data;

namespace Garvanex.Migration.SourceDataProviders.Db
{
    /// <summary>The objects read from another server's configuration file, for one migration context.</summary>
    public class StandaloneConfigurationDataProvider : IConfigurationDataProvider
    {
        public StandaloneConfigurationDataProvider(MigrationContext context)
        {
            Context = context;
        }

        public MigrationContext Context { get; private set; }

        public EntitySet EntitySet { get; set; }

        /// <summary>The server of the target that takes the source server's devices.</summary>
        public int TargetServerId { get; set; }
    }
}
