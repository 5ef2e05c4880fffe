/*
 * Treats two id-to-permission-set entries as equal when their keys match and their sets hold the
 * same permissions, in any order.
 */
using System.Collections.Generic;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions2
{
    public class PermissionMapEqualityComparer : IEqualityComparer<KeyValuePair<int, ISet<CentralServer.Permission>>>
    {
        private static PermissionMapEqualityComparer _default;

        public static PermissionMapEqualityComparer Default
        {
            get { return _default ?? (_default = new PermissionMapEqualityComparer()); }
        }

        public bool Equals(KeyValuePair<int, ISet<CentralServer.Permission>> x, KeyValuePair<int, ISet<CentralServer.Permission>> y)
        {
            return x.Key == y.Key && x.Value.SetEquals(y.Value);
        }

        public int GetHashCode(KeyValuePair<int, ISet<CentralServer.Permission>> obj)
        {
            // Hashes only the key, which stays consistent because equal entries always share a
            // key; entries with the same key but different sets collide, and Equals tells them
            // apart.
            return obj.Key.GetHashCode();
        }
    }
}
