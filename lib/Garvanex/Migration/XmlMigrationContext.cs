using Garvanex.Data;

namespace Garvanex.Migration
{
    /// <summary>A migration from a configuration exported to XML.</summary>
    public class XmlMigrationContext : MigrationContext
    {
        public XmlMigrationContext(EntitySet targetData)
            : base(targetData)
        {
        }
    }
}
