/*
 * Keeps two maps from resource id to the set of permissions that the edited user or group holds
 * directly: one as loaded, one as edited. The page counts as changed while the two maps differ.
 * Load fills both maps from the response, rebuilds the resource list through GetResourcesDelegate,
 * and reselects the previous resource or else the first. Selecting a resource builds one grid item
 * per distinct verb from GetVerbs, and hands each item this page for its state. Save turns the
 * difference between the edited and loaded maps into Add and Delete request objects. A subclass
 * must set both delegates before Load; if they are unset, the lists stay empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions2
{
    /// <summary>
    /// Base of the permissions pages that show, for the edited user or group (<see cref="Resource"/>), the permissions
    /// it is given directly (editable) beside those it inherits through its groups (read only, with the groups they
    /// come from). Saving sends the added permissions and deletes the removed ones.
    /// </summary>
    public abstract class Permissions2ViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IPermissions2ViewModel
    {
        /// <summary>Inherited permissions: resource id → verb → group id → relation → ids of the direct groups it came through.</summary>
        protected readonly IDictionary<int, IDictionary<Verbs, IDictionary<int, IDictionary<Relation, ISet<int>>>>> _inheritedPermissions =
            new SortedDictionary<int, IDictionary<Verbs, IDictionary<int, IDictionary<Relation, ISet<int>>>>>();

        /// <summary>
        /// The loaded state. It is changed only by Load and serves as the baseline for the changed
        /// check and for Save's Add list.
        /// </summary>
        private readonly IDictionary<int, ISet<Permission>> _originalPermissions = new SortedDictionary<int, ISet<Permission>>();
        /// <summary>
        /// The edited state, changed through SetIsSelected.
        /// </summary>
        private readonly IDictionary<int, ISet<Permission>> _permissions = new SortedDictionary<int, ISet<Permission>>();
        /// <summary>
        /// Holds the server's own objects, so Save can send Delete for exactly the instances that
        /// were loaded.
        /// </summary>
        private readonly List<Permission> _loadedPermissions = new List<Permission>();
        private readonly UiBindingList<IResource> _resources = new UiBindingList<IResource>();
        private readonly UiBindingList<PermissionGridItem> _permissionGridItems = new UiBindingList<PermissionGridItem>();
        private IResource _selectedResource;

        protected Permissions2ViewModel()
        {
            // Compares the two sorted maps entry by entry in ascending id order.
            RegisterGetIsChangedDelegate(() => !_permissions.SequenceEqual(_originalPermissions));
        }

        /// <summary>The edited user or group.</summary>
        public IResource Resource { get; private set; }

        /// <summary>The resources the edited object can be given permissions on.</summary>
        protected Func<IResource, IEnumerable<IResource>> GetResourcesDelegate { get; set; }

        /// <summary>The verbs the edited object can be given on a resource.</summary>
        protected Func<IResource, IEnumerable<Verbs>> GetVerbs { get; set; }

        public BindingList<IResource> Resources
        {
            get { return _resources; }
        }

        /// <summary>The verbs of <see cref="SelectedResource"/>, each with its state.</summary>
        public BindingList<PermissionGridItem> PermissionGridItems
        {
            get { return _permissionGridItems; }
        }

        public IResource SelectedResource
        {
            get { return _selectedResource; }
            set
            {
                // Reassigning the same resource returns early, so the grid is not rebuilt and no
                // event is raised.
                if (Equals(_selectedResource, value))
                {
                    return;
                }
                _selectedResource = value;
                var items = new List<PermissionGridItem>();
                // With no selection, no edited object or no GetVerbs, the grid is emptied.
                if (_selectedResource != null && Resource != null && GetVerbs != null)
                {
                    // Distinct keeps a verb that GetVerbs lists twice to a single row.
                    foreach (var verb in GetVerbs(_selectedResource).Distinct())
                    {
                        var permission = new Permission { RecipientId = Resource.Id, ResourceId = _selectedResource.Id, Verb = verb };
                        items.Add(new PermissionGridItem(permission, this));
                    }
                }
                // Replaces all rows in one reset instead of one change per item.
                _permissionGridItems.Reset(items);
                OnPropertyChanged(() => SelectedResource);
                UpdateState();
            }
        }

        public bool GetIsSelected(IResource resource)
        {
            return resource != null && _permissions.ContainsKey(resource.Id);
        }

        public bool GetIsInherited(IResource resource)
        {
            return resource != null && _inheritedPermissions.ContainsKey(resource.Id);
        }

        public bool GetIsSelected(Permission permission)
        {
            return _permissions.ContainsPermission(permission);
        }

        public void SetIsSelected(Permission permission, bool value)
        {
            // AddPermission and RemovePermission report whether the map changed, so a repeated add
            // or remove does not trigger an update.
            var changed = value ? _permissions.AddPermission(permission) : _permissions.RemovePermission(permission);
            if (changed)
            {
                UpdateState();
            }
        }

        public bool GetIsInherited(Permission permission)
        {
            return _inheritedPermissions.ContainsPermission(permission);
        }

        /// <summary>The ids of the groups a permission is inherited from.</summary>
        public IEnumerable<int> GetInheritedFrom(Permission permission)
        {
            var relations = _inheritedPermissions.GetRelations(permission);
            // The relation map is keyed by group id. With no inheritance the result is an empty
            // sequence, not null.
            return relations != null ? relations.Keys.ToList() : Enumerable.Empty<int>();
        }

        public virtual void Load(ICSObject resource, ObjectResult response)
        {
            Resource = (IResource)resource;
            // All three are cleared so that a reload replaces the earlier state instead of merging
            // with it.
            _loadedPermissions.Clear();
            _originalPermissions.Clear();
            _permissions.Clear();
            if (response != null)
            {
                // Keeps only permissions whose recipient is the edited object. A null response
                // leaves the page with no direct permissions.
                _loadedPermissions.AddRange(response.GetCsObjects<Permission>().Where(x => x.RecipientId == Resource.Id));
            }
            foreach (var permission in _loadedPermissions)
            {
                _originalPermissions.AddPermission(permission);
                _permissions.AddPermission(permission);
            }
            var selected = _selectedResource;
            // Clearing the field stops the SelectedResource setter's equality check from skipping
            // the rebuild when the same resource is chosen again, so the grid picks up the
            // reloaded Resource.
            _selectedResource = null;
            _resources.Reset(GetResourcesDelegate != null ? GetResourcesDelegate(Resource).ToList() : new List<IResource>());
            UpdateState();
            // Reloaded resources are new instances, so the previous selection is matched with
            // CsObjectEqualityComparer. If there is no match, the first resource is chosen; with
            // an empty list the selection becomes null.
            SelectedResource = _resources.FirstOrDefault(x => CsObjectEqualityComparer.Default.Equals(x, selected)) ?? _resources.FirstOrDefault();
        }

        public virtual void Save(ICSObject resource, UpdateRequest request)
        {
            // Adds are permissions that are edited but not in the loaded map. Example: loaded {A,
            // B} and edited {B, C} give Add C here and Delete A below.
            foreach (var permission in _permissions.Values.SelectMany(x => x))
            {
                if (_originalPermissions.ContainsPermission(permission))
                {
                    continue;
                }
                // A fresh object is sent, with the recipient taken from the saved resource
                // argument instead of the one kept as Resource.
                var newPermission = new Permission
                {
                    RecipientId = resource.Id,
                    ResourceId = permission.ResourceId,
                    Verb = permission.Verb
                };
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, newPermission));
            }
            // Deletes come from the loaded list, so each removed permission is sent as the exact
            // object the server returned.
            foreach (var permission in _loadedPermissions)
            {
                if (_permissions.ContainsPermission(permission))
                {
                    continue;
                }
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Delete, permission));
            }
        }
    }
}
