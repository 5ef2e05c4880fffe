/*
 * Compares resources only by id, with null sorting before any resource. The Default instance is
 * created on its first use.
 */
using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>Orders resources by id, so that a sorted set holds each resource once.</summary>
    public class ResourceComparer : IComparer<IResource>
    {
        private static ResourceComparer _default;

        public static ResourceComparer Default
        {
            get { return _default ?? (_default = new ResourceComparer()); }
        }

        public int Compare(IResource x, IResource y)
        {
            if (ReferenceEquals(x, y))
            {
                return 0;
            }
            // Two nulls never reach this check, because ReferenceEquals has already returned 0 for
            // them.
            if (x == null)
            {
                return -1;
            }
            if (y == null)
            {
                return 1;
            }
            // Ids 3 and 7 give a negative result, so id 3 sorts first. Two distinct objects with
            // one id compare as 0.
            return x.Id.CompareTo(y.Id);
        }
    }
}
