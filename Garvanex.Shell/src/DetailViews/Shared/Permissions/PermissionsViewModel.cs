/*
 * Edits permissions between the loaded object and related resources. Each permission is keyed by a
 * pair of ids mapped to a list of verbs, and subclasses supply the delegates that list candidate
 * resources, build keys and list the verbs allowed for a pair. Load fills an original map from the
 * response's Permission objects and copies it into a working map. Selecting a resource rebuilds
 * the verb lists, and edits to the selected verbs update the working map through UpdateVerbs. Save
 * diffs the two maps into Add and Delete requests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public abstract class PermissionsViewModel
        : GarvanexPageViewModel,
          ICSObjectPageViewModel,
          IPermissionsViewModel
    {
        /// <summary>
        /// Key Item1 is saved as RecipientId and Item2 as ResourceId; the map is left unchanged
        /// after Load so Save can diff against it.
        /// </summary>
        private readonly Dictionary<Tuple<int, int>, List<Verbs>> _originalPermissionMap;
        private readonly Dictionary<Tuple<int, int>, List<Verbs>> _permissionMap;
        private readonly List<Permission> _permissions;
        private readonly UiBindingList<IResource> _resources;
        private readonly UiBindingList<ILookupEntry> _selectedVerbs;
        private readonly UiBindingList<ILookupEntry> _verbs;
        private IResource _selectedResource;
        private ICSObject _resource;
        /// <summary>
        /// Mirrors the PermissionViewModels currently in _selectedVerbs, so that UpdateVerbs can
        /// work out what was added or removed.
        /// </summary>
        private List<PermissionViewModel> _selection;

        protected PermissionsViewModel()
        {
            _permissions = new List<Permission> {};

            _originalPermissionMap = new Dictionary<Tuple<int, int>, List<Verbs>> {};
            _permissionMap = new Dictionary<Tuple<int, int>, List<Verbs>> {};
            _resources = new UiBindingList<IResource> {};
            _selectedVerbs = new UiBindingList<ILookupEntry> {};
            _verbs = new UiBindingList<ILookupEntry> {};
            _selection = new List<PermissionViewModel>();

            // Reports a change whenever the working map's entries, taken in order, differ from the
            // original's.
            RegisterGetIsChangedDelegate(() => !_permissionMap.SequenceEqual(_originalPermissionMap));

            _selectedVerbs.ListChanged += _selectedVerbs_ListChanged;
        }

        public BindingList<IResource> Resources
        {
            get { return _resources; }
        }

        /// <summary>
        /// Arguments are the loaded object and the selected resource; the result lists every verb
        /// allowed for that pair.
        /// </summary>
        protected Func<IResource, IResource, List<PermissionViewModel>> GetActiveResouceVerbs { get; set; }

        public IResource SelectedResource
        {
            get { return _selectedResource; }
            set
            {
                // Reassigning the same resource returns early, so the verb lists are not rebuilt.
                if (Equals(_selectedResource, value)) return;

                _selectedResource = value;

                // Events are suspended because clearing _selectedVerbs would otherwise call
                // UpdateVerbs, which would diff against an empty list and remove the pair's verbs
                // from the working map.
                using (_verbs.SuspendListChangedEvents())
                {
                    using (_selectedVerbs.SuspendListChangedEvents())
                    {
                        _verbs.Clear();
                        _selectedVerbs.Clear();
                        // Reset together with _selectedVerbs so the two stay in step for the next
                        // diff.
                        _selection = new List<PermissionViewModel>();

                        if (_selectedResource != null)
                        {
                            var verbs = GetActiveResouceVerbs((IResource)_resource, _selectedResource);
                            foreach (var verb in verbs)
                            {
                                var entry = new LookupEntry<PermissionViewModel>(verb, verb.Title);

                                _verbs.Add(entry);

                                // An entry starts selected when the working map already holds this
                                // verb for the loaded-object/selected-resource pair.
                                if (_permissionMap.Contains(GetKeyFromResourceResource((IResource)_resource, _selectedResource), verb.Verb))
                                {
                                    _selectedVerbs.Add(entry);
                                    _selection.Add(verb);
                                }
                            }
                        }
                    }
                }

                OnSelectedResourceChanged();

                NotifyCommands();
            }
        }

        public BindingList<ILookupEntry> SelectedVerbs
        {
            get { return _selectedVerbs; }
        }

        public BindingList<ILookupEntry> Verbs
        {
            get { return _verbs; }
        }

        protected Func<IResource, IEnumerable<IResource>> GetResources { get; set; }

        protected Func<IResource, Permission, Tuple<int, int>> GetKeyFromResourcePermission { get; set; }

        protected Func<IResource, IResource, Tuple<int, int>> GetKeyFromResourceResource { get; set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            _permissions.Clear();
            _originalPermissionMap.Clear();
            _permissionMap.Clear();

            if (response != null)
            {
                _permissions.AddRange(response.GetCsObjects<Permission>());
            }

            foreach (var permission in _permissions)
            {
                // A null response leaves both maps empty, so every later selection counts as an
                // addition.
                _originalPermissionMap.AddPermission(GetKeyFromResourcePermission((IResource)_resource, permission), permission.Verb);
            }

            // Remembered before the list is reset so the same resource can be reselected
            // afterwards.
            var selected = SelectedResource;

            _resources.Reset(GetResources((IResource)_resource));

            // The working map starts equal to the original, so IsChanged is false right after
            // Load.
            _originalPermissionMap.CopyPermissions(_permissionMap);

            UpdateState();

            // Matches the previous selection by the CsObject equality comparer; otherwise picks
            // the first resource, or null when the list is empty.
            SelectedResource = _resources.FirstOrDefault(x => CsObjectEqualityComparer.Default.Equals(x, selected)) ?? _resources.FirstOrDefault();
        }

        public bool GetIsSelected(IResource resource)
        {
            // Checks only whether the pair's key exists in the working map, not which verbs it
            // holds.
            return _permissionMap.ContainsKey(GetKeyFromResourceResource((IResource)_resource, resource));
        }

        private void _selectedVerbs_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateVerbs();
        }

        private void UpdateVerbs()
        {
            // Each entry's Key is the PermissionViewModel stored by the SelectedResource setter.
            var newSelection = _selectedVerbs.Select(x => (PermissionViewModel)x.Key).ToList();

            IList<PermissionViewModel> added, removed;

            // For example, if the old selection is {Read} and the new one is {Read, Write}, then
            // added is {Write} and removed is empty.
            _selection.Compare(newSelection, out added, out removed);

            foreach (var permission in added)
            {
                // From and To were set by the subclass in the same order as its keys, so this key
                // matches those in the maps.
                var key = Tuple.Create(permission.From, permission.To);

                _permissionMap.AddPermission(key, permission.Verb);
            }

            foreach (var permission in removed)
            {
                var key = Tuple.Create(permission.From, permission.To);

                _permissionMap.RemovePermission(key, permission.Verb);
            }

            _selection = newSelection;

            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Add pass: each verb in the working map but not in the original becomes a new
            // Permission built from the key.
            foreach (var kvp in _permissionMap)
            {
                var key = kvp.Key;
                var verbs = kvp.Value;

                foreach (var verb in verbs)
                {
                    if (_originalPermissionMap.Contains(key, verb)) continue;

                    var newPermission = new Permission
                    {
                        RecipientId = key.Item1,
                        ResourceId = key.Item2,
                        Verb = verb,
                    };

                    var updateRequestObject = new UpdateRequestObject(RequestOperationType.Add, newPermission);

                    request.UpdateRequestObjects.Add(updateRequestObject);
                }
            }

            // Delete pass: each loaded permission whose verb is gone from the working map is sent
            // back as a Delete of that same object.
            foreach (var permission in _permissions)
            {
                var key = GetKeyFromResourcePermission((IResource)_resource, permission);

                if (_permissionMap.Contains(key, permission.Verb)) continue;

                var updateRequestObject = new UpdateRequestObject(RequestOperationType.Delete, permission);

                request.UpdateRequestObjects.Add(updateRequestObject);
            }
        }

        public event EventHandler SelectedResourceChanged;

        protected void OnSelectedResourceChanged()
        {
            // Copied to a local so the null check and the call see the same handler list.
            var handler = SelectedResourceChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
