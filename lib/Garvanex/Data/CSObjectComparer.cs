using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>CsObjectEqualityComparer for objects of one type: equal when they are the same kind of object with the same id.</summary>
    public class CSObjectComparer<T> : IEqualityComparer<T> where T : ICSObject
    {
        public bool Equals(T x, T y)
        {
            return CsObjectEqualityComparer.Default.Equals(x, y);
        }

        public int GetHashCode(T obj)
        {
            return CsObjectEqualityComparer.Default.GetHashCode(obj);
        }
    }

    /// <summary>
    /// Orders objects for lists: by kind, then by title (resources, ignoring case), then by id. Null comes first.
    /// </summary>
    public class CSObjectComparer : IComparer<ICSObject>
    {
        public static readonly CSObjectComparer Default = new CSObjectComparer();

        public int Compare(ICSObject x, ICSObject y)
        {
            if (ReferenceEquals(x, y)) return 0;
            if (x == null) return -1;
            if (y == null) return 1;
            var result = x.ObjectType.CompareTo(y.ObjectType);
            if (result != 0) return result;
            var rx = x as IResource;
            var ry = y as IResource;
            if (rx != null && ry != null)
            {
                result = string.Compare(rx.Title, ry.Title, System.StringComparison.CurrentCultureIgnoreCase);
                if (result != 0) return result;
            }
            return x.Id.CompareTo(y.Id);
        }
    }
}
