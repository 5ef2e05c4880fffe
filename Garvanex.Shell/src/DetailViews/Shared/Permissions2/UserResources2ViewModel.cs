/*
 * Computes the permissions a user inherits through the groups selected in a sibling membership
 * view model. OnParent captures that view model's selected-groups collection, and Load subscribes
 * to its changes and passes the current groups to AddGroups. LoadPermissions fetches a group's
 * data from the server once, caches it in _userGroupInfos and moves on to the parent groups.
 * AddGroup and RemoveGroup walk the cached hierarchy and add or remove each group's permissions in
 * _inheritedPermissions, tagged with the id of the group the user was directly placed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions2
{
    public class UserResources2ViewModel : Permissions2ViewModel
    {
        /// <summary>
        /// Selected groups, deduplicated by ResourceComparer; cleared when the collection is reset.
        /// </summary>
        private readonly ISet<IResource> _groups = new SortedSet<IResource>(ResourceComparer.Default);
        /// <summary>
        /// Fetched group data keyed by group id; entries are added by LoadPermissions and not
        /// removed here, so later add and remove walks reuse them.
        /// </summary>
        private readonly IDictionary<int, UserGroupInfo> _userGroupInfos = new SortedDictionary<int, UserGroupInfo>();
        /// <summary>
        /// Selected-groups collection of the membership view model; stays null if the parent does
        /// not provide one, and then Load neither subscribes nor adds groups.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<IResource> _groupCollection;

        public UserResources2ViewModel()
        {
            GetResourcesDelegate = GetUserResources;
            // Offers the verbs allowed from this view model's Resource type to the type of the
            // resource being shown.
            GetVerbs = resource =>
            {
                var verbs = Globals.CurrentSession.DataManager.Do(x => x.GetVerbs(Resource.Type, resource.Type));
                return verbs.Select(x => x.AllowedVerb);
            };
        }

        private IEnumerable<IResource> GetUserResources(IResource resource)
        {
            // The resources offered are every cached Resource whose type is the target (To) of
            // some verb returned for the given resource's type.
            var verbs = Globals.CurrentSession.DataManager.Do(x => x.GetVerbs(resource.Type, (ResourceType)(-1)));
            var types = verbs.Select(x => x.To);

            var resources = Globals.CurrentSession.DataReader.GetData<Resource>().Values.Where(x => types.Contains(x.Type));
            return resources;
        }

        protected override void OnParent(IGarvanexObjectViewModel viewModel)
        {
            var provider = viewModel as IMembershipViewModelProvider;
            if (provider != null && provider.MembershipViewModel != null)
            {
                _groupCollection = provider.MembershipViewModel.SelectedResources;
            }
        }

        /// <summary>
        /// Add and Remove update permissions incrementally; Reset clears everything and rebuilds
        /// from the whole collection, which is the sender. Replace and Move throw.
        /// </summary>
        private void SelectedGroupCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    AddGroups(e.NewItems.Cast<IResource>());
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    RemoveGroups(e.OldItems.Cast<IResource>());
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                    throw new ArgumentOutOfRangeException();
                case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                    throw new ArgumentOutOfRangeException();
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    ClearPermissions();
                    AddGroups((IList<IResource>)sender);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Acts only for groups not yet cached. After the fetch it applies the group's permissions
        /// through AddGroup while root is still selected. It then recurses for every relation whose
        /// ChildId is this group, so the parent groups load the same way.
        /// </summary>
        private async void LoadPermissions(IResource root, Relation sourceRelation)
        {
            UserGroupInfo userGroupInfo;
            if (!_userGroupInfos.TryGetValue(sourceRelation.ParentId, out userGroupInfo))
            {
                var req = new ObjectRequestEx();
                req.Resources.Add(new Resource { Id = sourceRelation.ParentId });
                req.ObjectTypes.Add(CSObjectTypes.UserGroup);
                req.ObjectTypes.Add(CSObjectTypes.Relation);
                req.ObjectTypes.Add(CSObjectTypes.Permission);

                ObjectResult resp = await Globals.CurrentSession.DataManager.GetObjectsAsync(req);
                var groups = resp.GetCsObjects<UserGroup>().ToList();
                var relations = resp.GetCsObjects<Relation>().ToList();
                var permissions = resp.GetCsObjects<Permission>().ToList();

                var ug = groups.FirstOrDefault(x => x.Id == sourceRelation.ParentId);
                if (ug != null)
                {
                    // Checked again because another call for the same group may have added the
                    // entry while this one was awaiting the server.
                    if (!_userGroupInfos.TryGetValue(sourceRelation.ParentId, out userGroupInfo))
                    {
                        userGroupInfo = new UserGroupInfo(ug, relations, permissions);
                        _userGroupInfos.Add(sourceRelation.ParentId, userGroupInfo);
                    }

                    if (_groupCollection.Contains(root))
                    {
                        AddGroup(sourceRelation, root.Id);
                    }

                    foreach (Relation relation in relations)
                    {
                        if (relation.ChildId == sourceRelation.ParentId)
                        {
                            LoadPermissions(root, relation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds inherited permissions for the relation's parent group and, recursively, for that
        /// group's own parents, all under rootId. The relations set is shared across the recursion
        /// and compared by RelationComparer, so no relation is visited twice and loops end. Groups
        /// not yet in _userGroupInfos add nothing; LoadPermissions calls this again once their data
        /// arrives. Example: the user is in group 5, and 5 is a child of 7. The relation user→5
        /// adds group 5's permissions, then 5→7 adds group 7's, both under rootId 5.
        /// </summary>
        private void AddGroup(Relation relation, int rootId, ISet<Relation> relations = null)
        {
            if (relations == null)
            {
                relations = new SortedSet<Relation>(RelationComparer.Default);
            }

            if (!relations.Add(relation))
            {
                return;
            }

            UserGroupInfo userGroupInfo;
            if (_userGroupInfos.TryGetValue(relation.ParentId, out userGroupInfo))
            {
                foreach (Relation sourceRelation in userGroupInfo.Parents)
                {
                    AddGroup(sourceRelation, rootId, relations);
                }

                // The built-in administrators group records one default-constructed Permission in
                // place of its listed permissions.
                if (relation.ParentId == SystemId.BuiltInAdministratorsGroup)
                {
                    _inheritedPermissions.AddPermission(new Permission(), relation, rootId);
                }
                else
                {
                    foreach (Permission permission in userGroupInfo.Permissions)
                    {
                        _inheritedPermissions.AddPermission(permission, relation, rootId);
                    }
                }
            }
            UpdateState();
        }

        /// <summary>
        /// Mirrors AddGroup: it walks the same relations with the same visited set and removes what
        /// AddGroup added under rootId.
        /// </summary>
        private void RemoveGroup(Relation relation, int rootId, ISet<Relation> relations = null)
        {
            if (relations == null)
            {
                relations = new SortedSet<Relation>(RelationComparer.Default);
            }

            if (!relations.Add(relation))
            {
                return;
            }

            UserGroupInfo userGroupInfo;
            if (_userGroupInfos.TryGetValue(relation.ParentId, out userGroupInfo))
            {
                foreach (Relation sourceRelation in userGroupInfo.Parents)
                {
                    RemoveGroup(sourceRelation, rootId, relations);
                }

                if (relation.ParentId == SystemId.BuiltInAdministratorsGroup)
                {
                    _inheritedPermissions.RemovePermission(new Permission(), relation, rootId);
                }
                else
                {
                    foreach (Permission permission in userGroupInfo.Permissions)
                    {
                        _inheritedPermissions.RemovePermission(permission, relation, rootId);
                    }
                }
            }
            UpdateState();
        }

        private void ClearPermissions()
        {
            _inheritedPermissions.Clear();
            _groups.Clear();
            UpdateState();
        }

        /// <summary>
        /// LoadPermissions is not awaited. For a cached group it returns at once, and AddGroup
        /// applies the permissions immediately. For an uncached group AddGroup finds nothing, and
        /// the permissions are added when the fetch completes.
        /// </summary>
        private void AddGroups(IEnumerable<IResource> groups)
        {
            foreach (IResource group in groups)
            {
                _groups.Add(group);
                // ChildId is this user and ParentId is the selected group, the same
                // child-to-parent direction that the fetched relations are followed in.
                var sourceRelation = new Relation { ChildId = Resource.Id, ParentId = group.Id };
                LoadPermissions(group, sourceRelation);
                AddGroup(sourceRelation, group.Id);
                UpdateState();
            }
        }

        private void RemoveGroups(IEnumerable<IResource> groups)
        {
            foreach (IResource group in groups)
            {
                _groups.Remove(group);
                var sourceRelation = new Relation { ChildId = Resource.Id, ParentId = group.Id };
                RemoveGroup(sourceRelation, group.Id);
                UpdateState();
            }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            // Subscribes before the initial AddGroups, so later changes to the selection are
            // tracked while the current contents are added once here.
            base.Load(resource, response);

            if (_groupCollection != null)
            {
                _groupCollection.CollectionChanged += SelectedGroupCollectionChanged;
            }

            if (_groupCollection != null)
            {
                AddGroups(_groupCollection);
            }
        }
    }
}
