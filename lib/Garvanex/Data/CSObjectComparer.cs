using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>The default order of server objects: by kind of object, then by id (null first).</summary>
    public class CSObjectComparer : IComparer<ICSObject>
    {
        public static readonly CSObjectComparer Default = new CSObjectComparer();

        public int Compare(ICSObject x, ICSObject y)
        {
            if (ReferenceEquals(x, y)) return 0;
            if (x == null) return -1;
            if (y == null) return 1;
            var byType = x.ObjectType.CompareTo(y.ObjectType);
            return byType != 0 ? byType : x.Id.CompareTo(y.Id);
        }
    }
}
