using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>Two server objects are the same object when they are of one type and have one id (copies included).</summary>
    public class CsObjectEqualityComparer : IEqualityComparer<ICSObject>
    {
        private static CsObjectEqualityComparer _default;

        public static CsObjectEqualityComparer Default
        {
            get { return _default ?? (_default = new CsObjectEqualityComparer()); }
        }

        public bool Equals(ICSObject x, ICSObject y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x == null || y == null)
            {
                return false;
            }
            return x.ObjectType == y.ObjectType && x.Id == y.Id;
        }

        public int GetHashCode(ICSObject obj)
        {
            return obj == null ? 0 : ((int)obj.ObjectType * 397) ^ obj.Id;
        }
    }
}
