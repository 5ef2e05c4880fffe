/*
 * Configures the page selector for memberships of the given resource type, using that type's
 * membership function, and passes the selector that reads ChildId and the selector that reads
 * ParentId.
 */
using CentralServer;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Groups
{
    public class MembershipViewModel : CsObjectPageSelectorViewModel
    {
        public MembershipViewModel(CSObjectTypes resourceType)
            : base(ServerModelHelpers.GetMembershipFunction(resourceType),
                x => x.ChildId, x => x.ParentId,
                (relation, resource, assignedResoruce) =>
                {
                    // A new relation stores the assigned resource as its parent and the resource
                    // as its child.
                    relation.ParentId = assignedResoruce;
                    relation.ChildId = resource;
                })
        {
        }
    }
}
