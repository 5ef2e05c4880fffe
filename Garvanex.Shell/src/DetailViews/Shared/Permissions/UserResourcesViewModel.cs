/*
 * Sets up the permission editor from the user's side, so that the loaded object is the recipient.
 * Candidates are resources whose type appears as a target of verbs from the loaded object's type.
 * Keys put the loaded object's id first and the other resource's id second, and the verbs offered
 * come from GetVerbs(this type, other type).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public class UserResourcesViewModel : PermissionsViewModel
    {
        public UserResourcesViewModel()
        {
            GetResources = GetUserResources;

            // Loaded permissions are keyed by the loaded object and the permission's ResourceId.
            GetKeyFromResourcePermission = (thisResource, permission) => Tuple.Create(thisResource.Id, permission.ResourceId);

            GetKeyFromResourceResource = (thisResource, otherResource) => Tuple.Create(thisResource.Id, otherResource.Id);

            GetActiveResouceVerbs = (thisResource, otherResource) => Globals.CurrentSession.DataManager.Do(x => x.GetVerbs(thisResource.Type, otherResource.Type))
                                                                             .Select(x => x.AllowedVerb)
                                                                             .Select(x => new PermissionViewModel(x.ToString(), x, thisResource.Id, otherResource.Id))
                                                                             .ToList();
        }

        private IEnumerable<IResource> GetUserResources(IResource resource)
        {
            // Requests verb entries with the loaded object's type as source and ResourceType.Null
            // as target, keeping their To types.
            var types = Globals.CurrentSession.DataManager.Do(x => x.GetVerbs(resource.Type, ResourceType.Null)).Select(x => x.To);
            // Unlike the resource-side view, system objects are not filtered out here.
            var users = Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => types.Contains(x.Type));

            return users;
        }
    }
}
