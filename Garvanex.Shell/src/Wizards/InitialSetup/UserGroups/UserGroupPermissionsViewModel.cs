/*
 * Edits the permissions that one recipient, the Current object, holds on resources in a shared
 * data set. Setting Current fills Resources with the data-set resources whose type is a target of
 * the recipient's verbs, then picks one of them. Setting SelectedResource rebuilds Verbs and
 * SelectedVerbs from the stored permission rows. Edits the UI makes to SelectedVerbs become
 * Permission rows added to or removed from the data set. The _update monitor is held during each
 * rebuild done in code, so the list-change handler skips those changes and only user edits reach
 * the data set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public class UserGroupPermissionsViewModel : CommandViewModel, IPermissionsViewModel
    {
        private readonly CsObjectDataSet _dataSet;
        private readonly UiBindingList<IResource> _resources = new UiBindingList<IResource>();
        private readonly UiBindingList<ILookupEntry> _selectedVerbs = new UiBindingList<ILookupEntry>();
        /// <summary>
        /// Holds verb keys in the same order as _selectedVerbs. On ItemDeleted the entry is already
        /// gone from _selectedVerbs, so the removed verb is read from here at the event's index. On
        /// Reset this list is the earlier state that the new one is diffed against.
        /// </summary>
        private readonly List<Verbs> _selectedVerbsCopy = new List<Verbs>();
        /// <summary>
        /// Held while the lists are rebuilt in code; _selectedVerbs_ListChanged returns at once
        /// while it is busy.
        /// </summary>
        private readonly SimpleMonitor _update = new SimpleMonitor();
        private readonly UiBindingList<ILookupEntry> _verbs = new UiBindingList<ILookupEntry>();
        private IResource _current;
        private IResource _selectedResource;

        public UserGroupPermissionsViewModel(CsObjectDataSet dataSet)
        {
            _dataSet = dataSet;
            // This subscription is what writes user selections back to _dataSet as Permission
            // rows.
            _selectedVerbs.ListChanged += _selectedVerbs_ListChanged;
        }

        [UsedImplicitly]
        public IResource Current
        {
            get { return _current; }
            set
            {
                _current = value;

                using (_update.Lock())
                {
                    // Gets the verbs the recipient's type may use against any resource type. A
                    // null result is treated as no verbs, which leaves Resources empty.
                    List<Verb> types = Globals.CurrentSession.DataManager.Do(x => x.GetVerbs(_current.Type, ResourceType.Any)) ?? new List<Verb>();

                    // Keeps only resources whose type is the To of at least one of those verbs.
                    IEnumerable<IResource> resources = _dataSet.Resources
                        .Where(x => types.Select(t => t.To).Contains(x.CsObject.Type))
                        .Select(x => x.CsObject);

                    using (_resources.SuspendListChangedEvents(true))
                        _resources.Reset(resources);

                    // Clearing first makes SetField report a change even when the same resource is
                    // chosen again, so its verb lists are rebuilt for the new Current.
                    SelectedResource = null;
                    // Prefers the first resource on which the recipient holds no permission yet,
                    // else the first resource; with an empty list it stays null.
                    SelectedResource = _resources.FirstOrDefault(x => !GetIsSelected(x)) ?? _resources.FirstOrDefault();
                }
            }
        }

        public IResource SelectedResource
        {
            get { return _selectedResource; }
            set
            {
                if (SetField(ref _selectedResource, value))
                {
                    using (_update.Lock())
                    {
                        // Any change event raised for this refill arrives while _update is still
                        // busy, so the handler does not treat it as a user edit.
                        using (_verbs.SuspendListChangedEvents(true))
                        using (_selectedVerbs.SuspendListChangedEvents(true))
                        {
                            _verbs.Clear();
                            _selectedVerbs.Clear();
                            _selectedVerbsCopy.Clear();

                            if (_selectedResource != null)
                            {
                                // Only verbs valid from the recipient's type to this resource's
                                // type are offered.
                                List<Verb> allowedVerbs = Globals.CurrentSession.DataManager.Do(x => x.GetVerbs(_current.Type, _selectedResource.Type)) ??
                                    new List<Verb>();

                                List<LookupEntry<Verbs>> entries =
                                    allowedVerbs.Select(x => new LookupEntry<Verbs>(x.AllowedVerb, x.AllowedVerb.ToString())).ToList();

                                var permissions = _dataSet.Permissions.Where(x => x.CsObject.RecipientId == _current.Id && x.CsObject.ResourceId == _selectedResource.Id).ToList();

                                // An entry is checked when a stored permission for this recipient
                                // and resource has its verb; stored verbs that are not offered
                                // here are not shown.
                                List<LookupEntry<Verbs>> selectedEntries = entries.Where(v => permissions.Any(p => p.CsObject.Verb == v.Key)).ToList();

                                _verbs.Reset(entries);
                                _selectedVerbs.Reset(selectedEntries);

                                // Starts the copy in step with _selectedVerbs so that later
                                // index-based deletes map to the right verb.
                                _selectedVerbsCopy.AddRange(selectedEntries.Select(x => x.Key));
                            }
                        }
                    }

                    // Runs only when the resource actually changed.
                    OnSelectedResourceChanged();
                    NotifyCommands();
                }
            }
        }

        public event EventHandler SelectedResourceChanged;

        public BindingList<IResource> Resources
        {
            get { return _resources; }
        }
        
        public BindingList<ILookupEntry> Verbs
        {
            get { return _verbs; }
        }

        public BindingList<ILookupEntry> SelectedVerbs
        {
            get { return _selectedVerbs; }
        }

        /// <summary>
        /// Returns true when the recipient already holds any permission on the resource, whatever
        /// the verb; Current must be set first.
        /// </summary>
        public bool GetIsSelected(IResource resource)
        {
            return _dataSet.Permissions.Any(
                x => x.CsObject.ResourceId == resource.Id && x.CsObject.RecipientId == _current.Id);
        }

        private void _selectedVerbs_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Skips changes made by the Current and SelectedResource setters.
            if (_update.IsBusy)
                return;

            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                {
                    var verb = (Verbs)_selectedVerbs[e.NewIndex].Key;
                    Permission p = new Permission
                    {
                        Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                        RecipientId = _current.Id,
                        ResourceId = _selectedResource.Id,
                        Verb = verb
                    };
                    _dataSet.Permissions.Add(new CsObjectRow<Permission>(p));
                    // Inserting at the same index keeps the copy aligned with _selectedVerbs
                    // position by position.
                    _selectedVerbsCopy.Insert(e.NewIndex, verb);
                    break;
                }
                case ListChangedType.ItemDeleted:
                {
                    // The deleted entry is no longer in _selectedVerbs, so its verb comes from the
                    // copy at the same index.
                    Verbs verb = _selectedVerbsCopy[e.NewIndex];

                    // SingleOrDefault throws if more than one row matches, so this relies on one
                    // row per recipient, resource and verb.
                    ICsObjectRow<Permission> p =
                        _dataSet.Permissions.SingleOrDefault(
                            x => x.CsObject.RecipientId == _current.Id && x.CsObject.ResourceId == _selectedResource.Id && x.CsObject.Verb == verb);
                    if (p != null)
                        _dataSet.Permissions.Remove(p);

                    _selectedVerbsCopy.RemoveAt(e.NewIndex);

                    break;
                }
                case ListChangedType.Reset:
                {
                    // Finds verbs selected before the reset but not after it. For example, a copy
                    // of {A, B} and a list of {B, C} gives A as deleted.
                    var deleted = _selectedVerbsCopy.Where(x => _selectedVerbs.All(v => (Verbs)v.Key != x));
                    
                    // Finds verbs new to the list; with the same example this gives C as added.
                    var added = _selectedVerbs.Where(v => _selectedVerbsCopy.All(x => (Verbs)v.Key != x)).Select(x => (Verbs)x.Key);

                    // Both queries are lazy, but the copy does not change until after both loops,
                    // so they still compare against the old selection.
                    foreach (Verbs verb in deleted)
                    {
                        ICsObjectRow<Permission> p = _dataSet.Permissions.SingleOrDefault(
                            x => x.CsObject.RecipientId == _current.Id && x.CsObject.ResourceId == _selectedResource.Id && x.CsObject.Verb == verb);
                        if (p != null)
                            _dataSet.Permissions.Remove(p);
                    }

                    foreach (Verbs verb in added)
                    {
                        Permission p = new Permission
                        {
                            Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                            RecipientId = _current.Id,
                            ResourceId = _selectedResource.Id,
                            Verb = verb
                        };
                        _dataSet.Permissions.Add(new CsObjectRow<Permission>(p));
                    }

                    // Brings the copy back in step with the list after the bulk change.
                    _selectedVerbsCopy.Clear();
                    _selectedVerbsCopy.AddRange(_selectedVerbs.Select(x => (Verbs)x.Key));
                    break;
                }
            }

            // Runs after every change the handler did not skip.
            UpdateState();
        }

        /// <summary>
        /// Raises SelectedResourceChanged with empty arguments when a handler is subscribed.
        /// </summary>
        protected virtual void OnSelectedResourceChanged()
        {
            if (SelectedResourceChanged != null)
                SelectedResourceChanged(this, EventArgs.Empty);
        }
    }
}
