using Garvanex.Data;

namespace Garvanex.Migration
{
    /// <summary>An import of a configuration written as XML (Tools.ImportConfgigurationFromXml).</summary>
    public class XmlMigrationContext : MigrationContext
    {
        public XmlMigrationContext(EntitySet targetSet)
            : base(targetSet)
        {
        }
    }
}
