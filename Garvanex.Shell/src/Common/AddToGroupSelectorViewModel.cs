/*
 * Lists the resources that pass the membership function for the given resource type, so the user
 * can pick groups from them. On OK it builds a single update request that inserts one parent-child
 * relation for each selected group and each target. It closes the dialog only when the server
 * reports success. If no membership function exists for the type, the fallback predicate rejects
 * every resource and the list is empty.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.Common
{
    public class AddToGroupSelectorViewModel : MultipleGridSelectorViewModel<IResource>
    {
        private readonly IList<IResource> _targets;

        /// <summary>Lists the groups that may hold resources of resourceType; OK adds the targets to the selected groups.</summary>
        public AddToGroupSelectorViewModel(CSObjectTypes resourceType, IList<IResource> targets)
            : base(() => Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(ServerModelHelpers.GetMembershipFunction(resourceType) ?? (x => false)))
        {
            // Each resource kept here becomes a child of every group the user selects.
            _targets = targets;
        }

        public override void ExecuteOkCommand()
        {
            // All inserts go into this one request, so it holds selected groups times targets; for
            // example, 2 groups and 3 targets give 6 relations.
            var request = new UpdateRequest();
            foreach (var replayParent in GetSelectedItems())
            {
                foreach (var replayChild in _targets)
                {
                    //Assume adding is always Insert
                    var newRelation = new Relation()
                    {
                        ChildId = replayChild.Id,
                        ParentId = replayParent.Id,
                    };

                    var updateRequestObject = new UpdateRequestObject(RequestOperationType.Insert, newRelation);
                    request.UpdateRequestObjects.Add(updateRequestObject);
                }
            }
            var result = Utils.UpdateObjects(request);
            // A null result or any non-success code returns without closing, so the dialog stays
            // open.
            if (result == null || result.ErrorCode != ExceptionCode.SCSuccess)
            {
                return;
            }
            Close(true);
        }
    }
}
