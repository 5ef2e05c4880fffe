/*
 * Orders relations by ParentId, then ChildId when the parents are equal.
 */
using System.Collections.Generic;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions2
{
    public class RelationComparer : IComparer<CentralServer.Relation>
    {
        private static RelationComparer _default;

        public static RelationComparer Default
        {
            get { return _default ?? (_default = new RelationComparer()); }
        }

        public int Compare(CentralServer.Relation x, CentralServer.Relation y)
        {
            // For example, (1,5) against (1,3) ties on the parent, so the child comparison returns
            // a positive value and (1,3) sorts first.
            var result = x.ParentId.CompareTo(y.ParentId);
            if (result == 0)
            {
                return x.ChildId.CompareTo(y.ChildId);
            }

            return result;
        }
    }
}
