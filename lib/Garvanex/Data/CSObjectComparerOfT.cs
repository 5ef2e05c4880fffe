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
}
