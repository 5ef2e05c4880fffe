using Garvanex.Data;

namespace Garvanex.Migration
{
    /// <summary>An import of another server's configuration database (a configuration backup file).</summary>
    public class ConfigurationMigrationContext : MigrationContext
    {
        public ConfigurationMigrationContext(EntitySet targetSet)
            : base(targetSet)
        {
        }
    }
}
