/*
 * Runs a dialog that edits the event-action rules of one server through three child list view
 * models: available events, available actions, and the rules grid. Load sets the server, refreshes
 * a fixed set of entity types and copies them into a private EntitySet, builds event and action
 * rows for resources on that server, and keeps clones of the loaded rules as a baseline. The
 * commands add rules for selected events, attach or replace actions on selected rules, and remove
 * rules or their actions, and they read _server and _entitySet, so Load is expected first. Any
 * list change recalculates item fields against the shared EntitySet. Ok sends the difference
 * between the baseline and the current rules as one update request, and Requery merges fresh
 * server data into the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class EventsActionRulesConfiguratorViewModel : DialogViewModel
    {
        #region Fields
        /// <summary>
        /// Baseline of clones of the rules as loaded. It is compared with RulesViewModel.Items to
        /// decide whether the dialog is changed, and it is the "before" side of
        /// CreateUpdateRequest.
        /// </summary>
        private readonly List<RuleGridItem> _originalItems = new List<RuleGridItem>();
        private IResource _server;
        /// <summary>
        /// Set by QueryData and null until Load runs. Every CalculateFields and
        /// GetDefaultActionParameterId call reads it.
        /// </summary>
        private EntitySet _entitySet;
        #endregion Fields

        public EventsActionRulesConfiguratorViewModel(
            ActionsViewModel actionsViewModel,
            EventsViewModel eventsViewModel,
            RulesViewModel rulesViewModel
            )
        {
            Caption = Resources.EventsActionRulesConfiguratorViewModel_Caption;

            ActionsViewModel = actionsViewModel;
            EventsViewModel = eventsViewModel;
            RulesViewModel = rulesViewModel;

            // All three children get this dialog as their parent before any list or selection
            // handlers are wired.
            ActionsViewModel.ParentViewModel = this;
            EventsViewModel.ParentViewModel = this;
            RulesViewModel.ParentViewModel = this;

            // The dialog counts as changed whenever the current rules differ from the baseline by
            // CollectionHelpers.Compare.
            RegisterGetIsChangedDelegate(() => !CollectionHelpers.Compare(_originalItems, RulesViewModel.Items));

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand); RegisterCommand(OkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand); RegisterCommand(CancelCommand);
            AddEventCommand = new HardCommand(ExecuteAddEventCommand, CanExecuteAddEventCommand); RegisterCommand(AddEventCommand);
            RemoveEventCommand = new HardCommand(ExecuteRemoveEventCommand, CanExecuteRemoveEventCommand); RegisterCommand(RemoveEventCommand);
            AddActionCommand = new HardCommand(ExecuteAddActionCommand, CanExecuteAddActionCommand); RegisterCommand(AddActionCommand);
            ReplaceActionCommand = new HardCommand(ExecuteReplaceActionCommand, CanExecuteReplaceActionCommand); RegisterCommand(ReplaceActionCommand);
            RemoveActionCommand = new HardCommand(ExecuteRemoveActionCommand, CanExecuteRemoveActionCommand); RegisterCommand(RemoveActionCommand);

            // One handler serves all three lists, so each sender must be an IItemList whose items
            // are ICalculatable, or the casts in Items_ListChanged throw.
            actionsViewModel.ListChanged += Items_ListChanged;
            eventsViewModel.ListChanged += Items_ListChanged;
            rulesViewModel.ListChanged += Items_ListChanged;

            actionsViewModel.SelectedItemsChanged += actionsViewModel_SelectedItemsChanged;
            eventsViewModel.SelectedItemsChanged += eventsViewModel_SelectedItemsChanged;
            rulesViewModel.SelectedItemsChanged += rulesViewModel_SelectedItemsChanged;
        }

        /// <summary>
        /// Recalculates derived fields against _entitySet for an added or changed item at NewIndex.
        /// Deletions and moves need no work, and a Reset recalculates every item in the list.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            var itemList = (IItemList)sender;
            var items = itemList.Items;

            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    var add = (ICalculatable)items[e.NewIndex];
                    add.CalculateFields(_entitySet);
                    break;
                case ListChangedType.ItemChanged:
                    var change = (ICalculatable)items[e.NewIndex];
                    change.CalculateFields(_entitySet);
                    break;
                case ListChangedType.ItemDeleted:
                    break;
                case ListChangedType.ItemMoved:
                    break;
                case ListChangedType.Reset:
                    for (var i = 0; i < items.Count; i++)
                    {
                        var item = (ICalculatable)items[i];
                        item.CalculateFields(_entitySet);
                    }
                    break;
            }
        }

        #region Binding Properties

        public ActionsViewModel ActionsViewModel { get; private set; }
        public EventsViewModel EventsViewModel { get; private set; }
        public RulesViewModel RulesViewModel { get; private set; }

        public ICommand AddEventCommand { get; private set; }
        public ICommand RemoveEventCommand { get; private set; }
        public ICommand AddActionCommand { get; private set; }
        public ICommand ReplaceActionCommand { get; private set; }
        public ICommand RemoveActionCommand { get; private set; }
        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// ServerName and ServerImage are derived from Server, so their change notices are raised
        /// only when SetProperty reports that the value really changed.
        /// </summary>
        public IResource Server
        {
            get { return _server; }
            private set
            {
                if (SetProperty(ref _server, value, "Server"))
                {
                    OnPropertyChanged(() => ServerName);
                    OnPropertyChanged(() => ServerImage);
                }
            }
        }

        public string ServerName
        {
            get { return Server != null ? Server.GetDisplayTitle() : null; }
        }

        public Image ServerImage
        {
            // No image is returned for a null server or for one whose Id is 0.
            get { return Server != null && Server.Id != 0 ? Server.GetImage16() : null; }
        }

        #endregion Binding Properties

        #region Event Handlers

        /// <summary>
        /// Creates one enabled, action-less rule for each selected event/source pair that has no
        /// rule yet, and reuses the rules of pairs that already have one. Ids are compared through
        /// Get with 0 as the fallback. For example, if events A and B are selected and A already
        /// has a rule, one rule for B is added. The A rules plus the new B rule are selected, and
        /// B's rule becomes current. With nothing new, the first existing rule becomes current.
        /// </summary>
        private void ExecuteAddEventCommand()
        {
            var selectedEvents = EventsViewModel.GetSelectedItems().ToList();
            // Selected events that already have at least one rule with the same source id and
            // event id.
            var existingEvents = selectedEvents.Where(e => RulesViewModel.Items.Any(m => m.Source.Get(x => x.Id, 0) == e.Resource.Get(x => x.Id, 0) && m.Event.Get(x => x.Id, 0) == e.Item.Get(x => x.Id, 0))).ToList();
            var newEvents = selectedEvents.Where(e => !existingEvents.Contains(e));
            // Each new rule gets an id from the session's object factory and this dialog's server
            // id. ActionId is not assigned here.
            var newEventActionRules = newEvents.Select(eventGridItem => new EventActionRule { Id = Globals.CurrentSession.ObjectFactory.GetNextId(), ServerId = _server.Id, SourceId = eventGridItem.Resource.Id, EventId = eventGridItem.Item.Id, Enabled = true }).ToList();
            var rules = newEventActionRules.Select(eventActionRule => new RuleGridItem(eventActionRule)).ToList();
            // All rules of the already-covered pairs. A pair may have several rules when it
            // carries several actions.
            var existingRules = RulesViewModel.Items.Where(m => existingEvents.Any(e => m.Source.Get(x => x.Id, 0) == e.Resource.Get(x => x.Id, 0) && m.Event.Get(x => x.Id, 0) == e.Item.Get(x => x.Id, 0))).ToList();
            existingRules.AddRange(rules);

            RulesViewModel.AddItems(rules);
            RulesViewModel.SetSelectedItems(existingRules);
            RulesViewModel.Current = rules.Any() ? rules.FirstOrDefault() : existingRules.FirstOrDefault();
        }

        private bool CanExecuteAddEventCommand()
        {
            return EventsViewModel.GetSelectedItems().Any();
        }

        private void ExecuteRemoveEventCommand()
        {
            RulesViewModel.RemoveItems(RulesViewModel.GetSelectedItems().ToList());
        }

        private bool CanExecuteRemoveEventCommand()
        {
            // Any(x => true) behaves the same as Any(): enabled when at least one rule is
            // selected.
            return RulesViewModel.GetSelectedItems().Any(x => true);
        }

        /// <summary>
        /// Expects exactly one selected action, because Single throws for any other count. Selected
        /// rules with ActionId 0 are filled in place. For rules that already have an action, one
        /// new rule per group under RuleGridItem.EventComparer is added with the same source and
        /// event and the new action. For example, selecting R1 (no action) plus R2 and R3 sharing
        /// event E with actions updates R1 and adds one new rule for E.
        /// </summary>
        private void ExecuteAddActionCommand()
        {
            var selectedRules = RulesViewModel.GetSelectedItems().ToList();
            var action = ActionsViewModel.GetSelectedItems().Single();
            var rulesWithEmptyActionId = selectedRules.Where(x => x.Rule.ActionId == 0).ToList();
            // Distinct by EventComparer gives one new rule for a group of selected rules instead
            // of one per rule.
            var rulesWithExistingActionId = selectedRules.Where(x => x.Rule.ActionId != 0).Distinct(RuleGridItem.EventComparer).ToList();

            foreach (var rule in rulesWithEmptyActionId)
            {
                rule.Rule.ActionId = action.Item.Id;
                rule.Rule.TargetId = action.Resource.Id;
                // The default parameter is computed only after ActionId and TargetId are assigned,
                // from the rule as now filled.
                rule.Rule.ActionParameterId = rule.Rule.GetDefaultActionParameterId(_entitySet);
            }

            var newRules = rulesWithExistingActionId.Select(map => new EventActionRule { Id = Globals.CurrentSession.ObjectFactory.GetNextId(), ServerId = _server.Id, SourceId = map.Rule.SourceId, EventId = map.Rule.EventId, ActionId = action.Item.Id, TargetId = action.Resource.Id, Enabled = true }).Select(eventActionRule => new RuleGridItem(eventActionRule)).ToList();

            foreach (var newRule in newRules)
            {
                // New rules get their default parameter the same way, after their action and
                // target are set in the initializer.
                newRule.Rule.ActionParameterId = newRule.Rule.GetDefaultActionParameterId(_entitySet);
            }

            RulesViewModel.AddItems(newRules);
            var result = new List<RuleGridItem>();
            result.AddRange(rulesWithEmptyActionId);
            result.AddRange(newRules);
            // The selection becomes the rules that now hold the chosen action: the filled-in ones
            // and the newly added ones.
            RulesViewModel.SetSelectedItems(result);
            // The in-place edits to existing rules are followed by a binding reset so the grid
            // re-reads every rule.
            RulesViewModel.Items.ResetBindings();
        }

        private bool CanExecuteAddActionCommand()
        {
            return ActionsViewModel.GetSelectedItems().Any() && RulesViewModel.GetSelectedItems().Any();
        }

        /// <summary>
        /// Applies the single selected action to every selected rule. The parameter is reset to the
        /// default only when the action id actually changes, so a rule already on this action keeps
        /// its parameter. The target is overwritten in every case.
        /// </summary>
        private void ExecuteReplaceActionCommand()
        {
            var selectedRules = RulesViewModel.GetSelectedItems().ToList();
            var selectedAction = ActionsViewModel.GetSelectedItems().Single();

            foreach (var rule in selectedRules)
            {
                if (rule.Rule.ActionId != selectedAction.Item.Id)
                {
                    rule.Rule.ActionId = selectedAction.Item.Id;
                    rule.Rule.ActionParameterId = rule.Rule.GetDefaultActionParameterId(_entitySet);
                }

                rule.Rule.TargetId = selectedAction.ResourceId;
            }

            RulesViewModel.Items.ResetBindings();
        }

        private bool CanExecuteReplaceActionCommand()
        {
            return ActionsViewModel.GetSelectedItems().Any() && RulesViewModel.GetSelectedItems().Any();
        }

        [Localizable(false)]
        private void ExecuteRemoveActionCommand()
        {
            var selectedItems = RulesViewModel.GetSelectedItems().ToList();
            // Counts all rules in the grid per source/event pair, keyed by the string
            // "SourceId_EventId".
            var dict = RulesViewModel.Items.GroupBy(x => x.Rule.SourceId + "_" + x.Rule.EventId).Select(x => new { Key = x.Key, Value = x.Count() }).ToDictionary(x => x.Key, x => x.Value);

            var withoutActions = new List<RuleGridItem>();
            var emptyArray = new List<RuleGridItem>();

            // For each pair, if some of its rules stay unselected, every selected rule goes to the
            // removal list. If all of the pair's rules are selected, the first goes to emptyArray
            // and the rest to removal. For example, a pair with three rules and two selected loses
            // both selected rules, while all three selected sends one to emptyArray and two to
            // removal.
            foreach (var selectedItem in selectedItems.GroupBy(x => x.Rule.SourceId + "_" + x.Rule.EventId))
            {
                if (dict[selectedItem.Key] > selectedItem.Count())
                {
                    withoutActions.AddRange(selectedItem);
                }
                else
                {
                    emptyArray.AddRange(selectedItem.Take(1));
                    withoutActions.AddRange(selectedItem.Skip(1));
                }
            }

            // withoutActions and emptyArray are handed over together so one call applies both
            // lists.
            RulesViewModel.RemoveAndClear(withoutActions, emptyArray);
        }

        private bool CanExecuteRemoveActionCommand()
        {
            // Enabled only when at least one selected rule reports an action.
            return RulesViewModel.GetSelectedItems().Any(x => x.GetHasAction());
        }

        /// <summary>
        /// A selection change in any list re-evaluates which commands are available.
        /// </summary>
        private void actionsViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            NotifyCommands();
        }

        private void eventsViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            NotifyCommands();
        }

        private void rulesViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            NotifyCommands();
        }

        #endregion Event Handlers

        #region Public Methods

        /// <summary>
        /// Server must be set before QueryData because the rule and resource filters compare
        /// against _server.Id. The baseline is cloned from the queried rules before the grid
        /// receives them.
        /// </summary>
        public void Load(IResource server)
        {
            Server = server;
            List<EventGridItem> eventGridItems;
            List<ActionGridItem> actionGridItems;
            List<RuleGridItem> ruleGridItems;
            QueryData(out eventGridItems, out actionGridItems, out ruleGridItems);
            _originalItems.AddRange(ruleGridItems.Select(x => (RuleGridItem)x.Clone()));
            ActionsViewModel.SetItems(actionGridItems);
            EventsViewModel.SetItems(eventGridItems);
            RulesViewModel.SetItems(ruleGridItems);
        }

        /// <summary>
        /// Re-reads server data and merges the fresh rules with the grid and the baseline using the
        /// key and update comparers. Merge's added output becomes the grid's content, and clones of
        /// its deleted output become the new baseline.
        /// </summary>
        public void Requery()
        {
            List<EventGridItem> eventGridItems;
            List<ActionGridItem> actionGridItems;
            List<RuleGridItem> ruleGridItems;
            QueryData(out eventGridItems, out actionGridItems, out ruleGridItems);

            IList<RuleGridItem> added, deleted;
            CollectionHelpers.Merge(RulesViewModel.Items, _originalItems, ruleGridItems, RuleGridItem.GetKeyEqualityComparer(), RuleGridItem.GetUpdateEqualityComparer(), out added, out deleted);
            _originalItems.Clear();
            _originalItems.AddRange(deleted.Select(x => (RuleGridItem)x.Clone()));

            ActionsViewModel.SetItems(actionGridItems);
            EventsViewModel.SetItems(eventGridItems);
            RulesViewModel.SetItems(added);
        }

        /// <summary>
        /// True when the id has no server id mapping or maps to this dialog's server, so unmapped
        /// objects count as belonging to every server.
        /// </summary>
        private bool GetIsOnServer(EntitySet entitySet, int id)
        {
            int serverId;
            return !ServerModelHelpers.TryGetServerId(entitySet, id, out serverId) || serverId == _server.Id;
        }

        public EntitySet EntitySet
        {
            get { return _entitySet; }
        }

        /// <summary>
        /// Builds the three row lists from a fresh copy of the listed entity types, and replaces
        /// _entitySet as a side effect.
        /// </summary>
        private void QueryData(out List<EventGridItem> eventGridItems, out List<ActionGridItem> actionGridItems, out List<RuleGridItem> ruleGridItems)
        {
            var objectTypes = new List<CSObjectTypes>
                                  {
                                      CSObjectTypes.Action,
                                      CSObjectTypes.ActionConfiguration,
                                      CSObjectTypes.DeviceChannel,
                                      CSObjectTypes.Event,
                                      CSObjectTypes.EventEntry,
                                      CSObjectTypes.EventActionRule,
                                      CSObjectTypes.Location,
                                      CSObjectTypes.ObjectGroup,
                                      CSObjectTypes.Resource,
                                      CSObjectTypes.ResourceSchedule
                                  };

            // The cache is refreshed first so the copy the dialog works on reflects current server
            // data.
            Globals.CurrentSession.DataReader.Refresh(objectTypes);
            _entitySet = Globals.CurrentSession.DataReader.CopyFromCache(objectTypes);

            var events = _entitySet.GetEntityMap<Event>().Values.ToList();
            var actions = _entitySet.GetEntityMap<CentralServer.Action>().Values.ToList();
            // Only rules are filtered by server here. Events and actions are filtered per source
            // or target below.
            var eventActionRules = _entitySet.GetEntityMap<EventActionRule>().Values.Where(x => x.ServerId == _server.Id).ToList();
            var resources = _entitySet.GetEntityMap<Resource>().Values.ToList();

            eventGridItems = new List<EventGridItem>();
            foreach (var evt in events)
            {
                // An event with a fixed source is kept only when that source is on this server. An
                // event with SourceId 0 becomes one row per resource on this server whose type
                // EventTypeMap lists for the event type. For example, a mapping to two types with
                // 3 and 2 matching resources yields 5 rows. A source-less event of an unmapped
                // type gets no row.
                if (evt.SourceId != 0 && GetIsOnServer(_entitySet, evt.SourceId))
                {
                    var item = new EventGridItem(evt, evt.SourceId);
                    eventGridItems.Add(item);
                }
                else if (evt.SourceId == 0 && ServerModelHelpers.EventTypeMap.ContainsKey(evt.EventType))
                {
                    for (var i = 0; i < ServerModelHelpers.EventTypeMap[evt.EventType].Count; i++)
                    {
                        var resourceType = ServerModelHelpers.EventTypeMap[evt.EventType][i];
                        var filteredResources = resources.Where(x => x.Type == resourceType && GetIsOnServer(_entitySet, x.Id));
                        var items = filteredResources.Select(source => new EventGridItem(evt, source.Id)).ToList();
                        eventGridItems.AddRange(items);
                    }
                }
            }

            actionGridItems = new List<ActionGridItem>();
            for (var i = 0; i < actions.Count; i++)
            {
                var action = actions[i];
                // Actions follow the same rule with TargetId and ActionTypeMap: a fixed target
                // must be on this server, and a target-less action expands to one row per matching
                // resource.
                if (action.TargetId != 0 && GetIsOnServer(_entitySet, action.TargetId))
                {
                    var item = new ActionGridItem(action, action.TargetId);
                    actionGridItems.Add(item);
                }
                else if (action.TargetId == 0 && ServerModelHelpers.ActionTypeMap.ContainsKey(action.ActionType))
                {
                    for (var j = 0; j < ServerModelHelpers.ActionTypeMap[action.ActionType].Count; j++)
                    {
                        var resourceType = ServerModelHelpers.ActionTypeMap[action.ActionType][j];
                        var filteredResources = resources.Where(x => x.Type == resourceType && GetIsOnServer(_entitySet, x.Id));
                        var items = filteredResources.Select(source => new ActionGridItem(action, source.Id));
                        actionGridItems.AddRange(items);
                    }
                }
            }

            // One grid row wraps each of this server's rules.
            ruleGridItems = eventActionRules.Select(eventActionRule => new RuleGridItem(eventActionRule)).ToList();
        }

        #endregion Public Methods

        #region Commands

        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        /// <summary>
        /// Closes with a false result without sending anything.
        /// </summary>
        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        /// <summary>
        /// Ok is enabled only while the rules differ from the baseline.
        /// </summary>
        protected virtual bool CanExecuteOkCommand()
        {
            return GetHasChanges();
        }

        /// <summary>
        /// Saving handlers run first and can abort by setting Cancel. A null or unsuccessful update
        /// result returns without closing. An exception shows its message and also leaves the
        /// dialog open. Only a successful update closes it with a true result.
        /// </summary>
        protected virtual void ExecuteOkCommand()
        {
            var cancelEventArgs = new CancelEventArgs();

            OnSaving(cancelEventArgs);

            if (cancelEventArgs.Cancel)
                return;

            try
            {
                var request = CreateUpdateRequest();
                var result = Common.Utils.UpdateObjects(request);
                if (result == null || result.ErrorCode != ErrorCode.Success)
                    return;

                Close(true);
            }
            catch (Exception x)
            {
                DialogUtils.ShowError(x.Message);
            }
        }

        #endregion Commands

        #region Saving

        /// <summary>
        /// Raised before every save attempt, and a handler can set Cancel to stop the save.
        /// </summary>
        public event EventHandler<CancelEventArgs> Saving;

        protected virtual void OnSaving(CancelEventArgs e)
        {
            // Copying the delegate to a local avoids a race with a handler unsubscribing between
            // the null check and the call.
            var handler = Saving;
            if (handler != null)
                handler(this, e);
        }

        #endregion Saving

        #region Update Methods

        private UpdateRequest CreateUpdateRequest()
        {
            var request = new UpdateRequest();

            // The request is derived from the baseline against the current grid, using each item's
            // Rule and the same key and update comparers as Requery.
            request.CreateUpdateRequestObjects(_originalItems, RulesViewModel.Items, x => x.Rule, x => x.Rule, RuleGridItem.GetKeyEqualityComparer(), RuleGridItem.GetUpdateEqualityComparer());

            return request;
        }

        #endregion Update Methods
    }
}
