/*
 * Counts the users of each connection in one dictionary, locked on itself so that adds and
 * removals from several threads see one count; a connection has an entry only while its count is
 * above zero.
 */
using System.Collections.Generic;

namespace Garvanex.Data
{
    /// <summary>Counts the users of each connection; the last one to let go may close it.</summary>
    public class ConnectionRefCounter
    {
        private readonly Dictionary<GarvanexConnection, int> _counts = new Dictionary<GarvanexConnection, int>();

        public int AddReference(GarvanexConnection connection)
        {
            lock (_counts)
            {
                int count;
                // A connection not yet counted leaves count at 0 here, so its first reference
                // stores and returns 1.
                _counts.TryGetValue(connection, out count);
                _counts[connection] = ++count;
                return count;
            }
        }

        /// <summary>Returns the references left; 0 means nobody uses the connection any more.</summary>
        public int RemoveReference(GarvanexConnection connection)
        {
            lock (_counts)
            {
                int count;
                if (!_counts.TryGetValue(connection, out count))
                    return 0;
                // A count of 1 drops to 0 and the entry is removed, so GetReferenceCount then
                // reports 0, as it does for a connection never added.
                if (--count <= 0)
                {
                    _counts.Remove(connection);
                    return 0;
                }
                _counts[connection] = count;
                return count;
            }
        }

        public int GetReferenceCount(GarvanexConnection connection)
        {
            lock (_counts)
            {
                int count;
                return _counts.TryGetValue(connection, out count) ? count : 0;
            }
        }
    }
}
