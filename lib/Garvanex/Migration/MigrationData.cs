using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Migration
{
    /// <summary>The objects of one migration and what is done with each.</summary>
    public class MigrationData
    {
        private readonly List<MigrationItem> _items = new List<MigrationItem>();

        public void Clear()
        {
            _items.Clear();
        }

        public void Add(MigrationItem item)
        {
            _items.Add(item);
        }

        public IEnumerable<MigrationItem> GetMigrations()
        {
            return _items.ToList();
        }
    }
}
