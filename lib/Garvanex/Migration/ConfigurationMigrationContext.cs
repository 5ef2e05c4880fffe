using Garvanex.Data;

namespace Garvanex.Migration
{
    /// <summary>A migration from another server's configuration file.</summary>
    public class ConfigurationMigrationContext : MigrationContext
    {
        public ConfigurationMigrationContext(EntitySet targetData)
            : base(targetData)
        {
        }
    }
}
