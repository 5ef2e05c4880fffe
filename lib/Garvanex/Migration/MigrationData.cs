using System.Collections.Generic;

namespace Garvanex.Migration
{
    /// <summary>The objects of an import, in the order they are created (an object after those it refers to).</summary>
    public class MigrationData
    {
        private readonly List<MigrationObject> _migrations = new List<MigrationObject>();

        public IEnumerable<MigrationObject> GetMigrations()
        {
            return _migrations;
        }

        public void Add(MigrationObject migration)
        {
            _migrations.Add(migration);
        }

        public void Clear()
        {
            _migrations.Clear();
        }
    }
}
