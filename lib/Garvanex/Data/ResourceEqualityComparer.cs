using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>Two resources are equal when they have one id (a cached resource and a copy of it included).</summary>
    public class ResourceEqualityComparer : IEqualityComparer<IResource>
    {
        private static ResourceEqualityComparer _default;

        public static ResourceEqualityComparer Default
        {
            get { return _default ?? (_default = new ResourceEqualityComparer()); }
        }

        public bool Equals(IResource x, IResource y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            return x != null && y != null && x.Id == y.Id;
        }

        public int GetHashCode(IResource obj)
        {
            return obj == null ? 0 : obj.Id;
        }
    }
}
