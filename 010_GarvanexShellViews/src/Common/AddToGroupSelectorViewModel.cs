using CentralServer;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using System.Collections.Generic;

namespace Garvanex.Shell.Views.Common
{
    public class AddToGroupSelectorViewModel : MultipleGridSelectorViewModel<IResource>
    {
        private readonly IList<IResource> _targets;

        /// <summary>
        /// Offers the groups of the kind of <paramref name="resourceType"/> (a device's device groups, say);
        /// OK puts every one of <paramref name="targets"/> into each group picked.
        /// </summary>
        public AddToGroupSelectorViewModel(CSObjectTypes resourceType, IList<IResource> targets)
            : base(() => GetGroups(resourceType))
        {
            _targets = targets ?? new List<IResource>();
        }

        /// <summary>The cached groups of the kind "&lt;kind&gt;Group" (none when the kind has no groups).</summary>
        private static IEnumerable<IResource> GetGroups(CSObjectTypes resourceType)
        {
            ResourceType groupType;
            if (!System.Enum.TryParse(resourceType + "Group", out groupType))
                return new List<IResource>();
            var groups = new List<IResource>();
            foreach (var resource in Globals.CurrentSession.DataReader.GetCachedData<Resource>().Values)
                if (resource.Type == groupType)
                    groups.Add(resource);
            return groups;
        }

        /// <summary>
        /// One Insert relation is added per pair of selected group and target. For example, 2
        /// groups × 3 targets give 6 inserts, all sent in a single request.
        /// </summary>
        public override void ExecuteOkCommand()
        {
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
            // On a null result or any non-success code the selector stays open. Close(true) is
            // reached only on success.
            if (result == null || result.ErrorCode != ExceptionCode.SCSuccess)
            {
                return;
            }
            Close(true);
        }
    }
}
