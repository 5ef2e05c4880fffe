/*
 * Orders server objects case-insensitively by title in the current culture, then by object kind,
 * then by id.
 */
using System;
using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>The order of objects in lists: by title (resources), then by kind and id.</summary>
    public class CSObjectComparer : IComparer<ICSObject>
    {
        private static readonly CSObjectComparer DefaultComparer = new CSObjectComparer();

        public static CSObjectComparer Default
        {
            get { return DefaultComparer; }
        }

        public int Compare(ICSObject x, ICSObject y)
        {
            if (ReferenceEquals(x, y)) return 0;
            // Nulls sort first. An object that is not a resource compares with a null title, which
            // sorts before any title, so such objects come before resources; two of them fall
            // through to kind and id.
            if (x == null) return -1;
            if (y == null) return 1;
            var titleX = x is IResource ? ((IResource)x).Title : null;
            var titleY = y is IResource ? ((IResource)y).Title : null;
            var result = string.Compare(titleX, titleY, StringComparison.CurrentCultureIgnoreCase);
            if (result != 0) return result;
            result = x.ObjectType.CompareTo(y.ObjectType);
            return result != 0 ? result : x.Id.CompareTo(y.Id);
        }
    }
}
