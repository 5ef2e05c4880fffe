/*
 * Configures the picker for group membership: Relation.ParentId holds the owning object, ChildId
 * holds the member, and candidates are filtered by the member function for the resource type.
 */
using Garvanex.Shell.Data;
using CentralServer;
using System;

namespace Garvanex.Shell.Views.DetailViews.Shared.Groups
{
  public class MembersViewModel : CsObjectPageSelectorViewModel
  {
    public MembersViewModel(CSObjectTypes resourceType)
      : base(ServerModelHelpers.GetMemberFunction(resourceType), x => x.ParentId, x => x.ChildId, (relation, resource, assignedResoruce) =>
      {
        relation.ParentId = resource;
        relation.ChildId = assignedResoruce;
      })
    {
    }
  }
}
