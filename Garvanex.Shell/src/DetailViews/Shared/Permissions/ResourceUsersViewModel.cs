/*
 * Sets up the permission editor from the resource's side, so that other resources are the
 * recipients. Candidates are resources whose type appears as a source of verbs toward the loaded
 * resource's type. System objects are left out, except the built-in anonymous account. Keys put
 * the other resource's id first and the loaded resource's id second, and the verbs offered come
 * from GetVerbs(other type, this type).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public class ResourceUsersViewModel : PermissionsViewModel
    {
        public ResourceUsersViewModel()
        {
            GetResources = GetResourceUsers;

            // Loaded permissions are keyed by their recipient, with the loaded resource as the
            // target.
            GetKeyFromResourcePermission = (thisResource, permission) => Tuple.Create(permission.RecipientId, thisResource.Id);

            GetKeyFromResourceResource = (thisResource, otherResource) => Tuple.Create(otherResource.Id, thisResource.Id);

            GetActiveResouceVerbs = (thisResource, otherResource) => Globals.CurrentSession.DataManager.Do(x => x.GetVerbs(otherResource.Type, thisResource.Type))
                                                                             .Select(x => x.AllowedVerb)
                                                                             .Select(x => new PermissionViewModel(x.ToString(), x, otherResource.Id, thisResource.Id))
                                                                             .ToList();
        }

        private IEnumerable<IResource> GetResourceUsers(IResource resource)
        {
            // Requests verb entries with ResourceType.Null as source and the loaded resource's
            // type as target, keeping their From types.
            var types = Globals.CurrentSession.DataManager.Do(x => x.GetVerbs(ResourceType.Null, resource.Type)).Select(x => x.From);
            // The anonymous account passes even though it is a system object; every other system
            // object is excluded.
            var users = Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => types.Contains(x.Type) && (x.Id == SystemId.BuiltInAnonymousAccount || !x.IsSystemObject));

            return users;
        }
    }
}
