/*
 * Keeps the links between one selected user and a set of resources in a shared CsObjectDataSet.
 * Setting Current refills the bound resource list from the data set, filtered by the predicate
 * obtained for the User object type. GetIsSelected then reports, per row, whether a Relation joins
 * the current user (as ChildId) to that resource (as ParentId). SelectLeft and SelectRight record
 * row indexes into that list, and the Remove and Add commands later use them. Both commands stay
 * disabled until a user is current and the matching selection is non-empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users {
    public class UserRelationsViewModel : CommandViewModel, IResourceSelectorViewModel
    {
        private readonly CsObjectDataSet _dataSet;
        private readonly Action<Relation, int, int> _newRelationDelegate;
        /// <summary>
        /// Reads the resource side of a relation; every lookup below pairs it with
        /// _relationIdDelegate, which reads the user side.
        /// </summary>
        private readonly Func<Relation, int> _relationDelegate;
        private readonly Func<Relation, int> _relationIdDelegate;
        private readonly Func<IResource, bool> _resourcePredicate;
        private readonly UiBindingList<IResource> _resources;
        private IResource _current;
        private IList<int> _left;
        private IList<int> _right;

        public UserRelationsViewModel(CsObjectDataSet dataSet)
        {
            _resources = new UiBindingList<IResource>();
            _dataSet = dataSet;

            ICommand addCommand = AddCommand = new HardCommand(
                ExecuteAddCommand, CanExecuteAddCommand);
            RegisterCommand(addCommand);

            ICommand removeCommand = RemoveCommand = new HardCommand(
                ExecuteRemoveCommand, CanExecuteRemoveCommand);
            RegisterCommand(removeCommand);

            _resourcePredicate = ServerModelHelpers.GetMembershipFunction(CSObjectTypes.User);
            _relationIdDelegate = r => r.ChildId;
            _relationDelegate = r => r.ParentId;
            // Sets the link direction: with current user Id 7 and resource Id 40, the new relation
            // gets ParentId 40 and ChildId 7, which is the shape that GetIsSelected and the remove
            // search look for.
            _newRelationDelegate = (relation, current, resource) => {
                relation.ParentId = resource;
                relation.ChildId = current;
            };
            // Resetting bindings on each update makes bound controls reread the rows and ask
            // GetIsSelected again.
            Updating += UserRelationsViewModelUpdating;
        }

        private void UserRelationsViewModelUpdating(object sender, EventArgs e) {
            _resources.ResetBindings();
        }

        [UsedImplicitly]
        public IResource Current
        {
            get { return _current; }
            set {
                _current = value;
                // The clear and refill happen inside the suspension scope, so list-change
                // notifications are held back until the refill ends; a null user leaves the list
                // empty.
                using (_resources.SuspendListChangedEvents(true)) {
                    _resources.Clear();
                    if (_current != null) {
                        IEnumerable<IResource> newResources = 
                            _dataSet.Resources.Select(x => x.CsObject).Where(_resourcePredicate).Cast<IResource>();
                        _resources.AddRange(newResources);
                    }
                }
            }
        }

        public BindingList<IResource> Resources {
            get { return _resources; }
        }

        public ICommand AddCommand { get; private set; }
        public ICommand RemoveCommand { get; private set; }

        /// <summary>
        /// index addresses the current Resources list, so it only means something until Current
        /// changes and the list is rebuilt.
        /// </summary>
        public bool GetIsSelected(int index) {
            return _current != null &&
                   _dataSet.Relations.Any(x => _relationIdDelegate(x.CsObject) == _current.Id && _relationDelegate(x.CsObject) == _resources[index].Id);
        }

        public void SelectLeft(IList<int> indexes) {
            _left = indexes;
            // Re-evaluates whether Add and Remove are available, since both depend on these index
            // lists.
            NotifyCommands();
        }

        public void SelectRight(IList<int> indexes) {
            _right = indexes;
            NotifyCommands();
        }

        private void ExecuteAddCommand() {
            foreach (int index in _right) {
                // Creates one relation per selected row; no existing link is checked, so picking a
                // resource that is already linked adds a second row for the same pair.
                var relation = new Relation {Id = Globals.CurrentSession.ObjectFactory.GetNextId()};
                _newRelationDelegate(relation, _current.Id, _resources[index].Id);
                _dataSet.Relations.Add(new CsObjectRow<Relation>(relation));
            }
            UpdateState();
        }

        private bool CanExecuteAddCommand() {
            return _current != null && _right != null && _right.Any();
        }

        private void ExecuteRemoveCommand() {
            foreach (int index in _left) {
                int i = index;
                // Each index removes only the first relation that matches the user and resource.
                ICsObjectRow<Relation> relation = _dataSet.Relations.FirstOrDefault(
                    x => _relationIdDelegate(x.CsObject) == _current.Id && _relationDelegate(x.CsObject) == _resources[i].Id);
                _dataSet.Relations.Remove(relation);
            }
            UpdateState();
        }

        private bool CanExecuteRemoveCommand() {
            return _current != null && _left != null && _left.Any();
        }
    }
}
