/*
 * Backs a table of event-action rules that is filtered to one server at a time. The constructor
 * registers five user actions. GetData loads servers, events, actions, resources and rules from
 * the session's data reader in one call. On first load it picks a default server, then wraps each
 * rule of that server in a table item, and SortData orders the rows by their titles. The enable,
 * disable, select-server and configurator commands call Utils helpers and reload through
 * RefreshDataAsync only when the helper returns true. The test command sends one request per
 * selected rule and does not reload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views.Common;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings.Commands;
using Action = CentralServer.Action;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules
{
    public class EventActionRulesTableViewModel : VersionableCsObjectTableViewModel<EventActionRuleTableItem>
    {
        /// <summary>
        /// Used as the Tag of the select-server action, which marks it among the registered
        /// Actions.
        /// </summary>
        public enum EventActionRuleViewActionType
        {
            ChangeServer = 1
        }

        #region fields

        /// <summary>
        /// Holds the server the table is filtered by. It is null until GetData picks a default or
        /// the user selects one. GetData writes this field directly rather than going through the
        /// Server setter.
        /// </summary>
        private IResource _server;

        #endregion

        #region constructors

        public EventActionRulesTableViewModel()
        {
            UpdateFilters();

            // Each action pairs an execute method with a can-execute predicate. Select-server is
            // always enabled, the configurator needs a server, and enable, disable and test need
            // at least one selected row.
            Actions.Add(new UserAction(ExecuteSelectServerCommand, CanExecuteSelectServerCommand, Resources.EventActionRulesTableViewModel_Action_SelectServer)
            {
                ActionType = UserActionType.Other,
                IsDefault = true,
                Tag = EventActionRuleViewActionType.ChangeServer,
                BindingOption = BindingOptions.OneTime,
            });

            Actions.Add(new UserAction(ExecuteOpenConfiguratorCommand, CanExecuteOpenConfiguratorCommand, Resources.EventActionRulesTableViewModel_Action_OpenConfigurator)
            {
                ActionType = UserActionType.Other,
                IsDefault = true,
                BindingOption = BindingOptions.OneTime,
            });

            Actions.Add(new UserAction(ExecuteEnableCommand, CanExecuteEnableCommand, Resources.EventActionRulesTableViewModel_Action_Enable)
            {
                ActionType = UserActionType.Other,
                IsDefault = true,
                BindingOption = BindingOptions.OneTime,
            });

            Actions.Add(new UserAction(ExecuteDisableCommand, CanExecuteDisableCommand, Resources.EventActionRulesTableViewModel_Action_Disable)
            {
                ActionType = UserActionType.Other,
                IsDefault = true,
                BindingOption = BindingOptions.OneTime,
            });

            Actions.Add(new UserAction(ExecuteTestCommand, CanExecuteTestCommand, Resources.EventActionRulesTableViewModel_Action_Test)
            {
                ActionType = UserActionType.Other,
                IsDefault = true,
                BindingOption = BindingOptions.OneTime,
            });

            // The whole view is enabled only when Globals.Features contains EventsActions.
            IsEnabled = Globals.Features.Contains(Feature.EventsActions);
        }

        #endregion

        #region properties

        [NotifyPropertyChanged(false)]
        public string ServerName
        {
            // Gives null while no server has been chosen yet, so there is nothing to display
            // before the first load.
            get { return Server == null ? null : Server.GetDisplayTitle(); }
        }

        [NotifyPropertyChanged(false)]
        public System.Drawing.Image ServerImage
        {
            // Besides a null server, a server with Id 0 also yields no image.
            get { return Server == null || Server.Id == 0 ? null : Server.GetImage16(); }
        }

        public IResource Server
        {
            get { return _server; }
            private set { SetProperty2(ref _server, value, "Server"); }
        }

        #endregion

        #region methods

        #region commands

        #region test

        private bool CanExecuteTestCommand()
        {
            return Items.Any(x => x.IsSelected);
        }

        private void ExecuteTestCommand()
        {
            // Collects the selected rules first, then calls TestEventByRelationId once per rule
            // Id, each through its own DataManager.Do call. No refresh follows.
            List<EventActionRule> eventActionRules = Items.Where(x => x.IsSelected).Select(x => x.EventActionRule).ToList();
            foreach (EventActionRule eventActionRule in eventActionRules)
                Globals.CurrentSession.DataManager.Do(x => x.TestEventByRelationId(eventActionRule.Id));
        }

        #endregion

        #region disable

        private bool CanExecuteDisableCommand()
        {
            return Items.Any(x => x.IsSelected);
        }

        private async void ExecuteDisableCommand()
        {
            List<EventActionRule> eventActionRules = Items.Where(x => x.IsSelected).Select(x => x.EventActionRule).ToList();
            // Reloads the table only when Utils.DisableEvents returns true.
            if (Utils.DisableEvents(eventActionRules))
                await RefreshDataAsync();
        }

        #endregion

        #region enable

        private bool CanExecuteEnableCommand()
        {
            return Items.Any(x => x.IsSelected);
        }

        private async void ExecuteEnableCommand()
        {
            List<EventActionRule> eventActionRules = Items.Where(x => x.IsSelected).Select(x => x.EventActionRule).ToList();
            // Reloads the table only when Utils.EnableEvents returns true.
            if (Utils.EnableEvents(eventActionRules))
                await RefreshDataAsync();
        }

        #endregion

        #region select server

        private bool CanExecuteSelectServerCommand()
        {
            return true;
        }

        private async void ExecuteSelectServerCommand()
        {
            // Works on a copy, so Server keeps its old value when SelectServerNoNone returns
            // false.
            IResource serverTmp = Server;
            if (!Utils.SelectServerNoNone(ref serverTmp))
                return;

            // Assigned before the refresh so that GetData filters by the newly chosen server.
            Server = serverTmp;
            await RefreshDataAsync();
        }

        #endregion

        #region edit

        private async void ExecuteOpenConfiguratorCommand()
        {
            // Passes the current server, which the can-execute predicate guarantees is non-null.
            // The table reloads only when the configurator returns true.
            if (!Utils.OpenRuleConfigurator(_server))
                return;
            await RefreshDataAsync();
        }

        #endregion

        private bool CanExecuteOpenConfiguratorCommand()
        {
            return Server != null;
        }

        #endregion

        protected override ICommand GetEditCommandForItem(EventActionRuleTableItem item)
        {
            // Returning null leaves rows without an item-level edit command.
            return null;
        }

        protected override IList<EventActionRuleTableItem> GetData()
        {
            // All five object types come from one request, so every table item resolves its
            // resources, events and actions from the same entity set.
            EntitySet entitySet = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
                                                                            {
                                                                                CSObjectTypes.Server, CSObjectTypes.Action, CSObjectTypes._Resource,
                                                                                CSObjectTypes._Event, CSObjectTypes.EventActionRule
                                                                            });

            // A null result from the reader is passed on as null, not as an empty list.
            if (entitySet == null)
                return null;

            EntityMap<Server> servers = entitySet.GetEntityMap<Server>();

            // Picks a default only on first load: the server whose Roles include MainServer,
            // otherwise the first server in the map. Once chosen, the server is kept on later
            // refreshes.
            if (_server == null)
                _server = servers.Values.FirstOrDefault(x => x.Roles.HasFlag(ServerRoles.MainServer)) ?? servers.Values.FirstOrDefault();

            // With no servers at all, the table is empty.
            if (_server == null)
                return new List<EventActionRuleTableItem>();

            EntityMap<Event> events = entitySet.GetEntityMap<Event>();
            EntityMap<CentralServer.Action> actions = entitySet.GetEntityMap<CentralServer.Action>();
            EntityMap<Resource> resources = entitySet.GetEntityMap<Resource>();
            // Keeps only the rules whose ServerId matches the selected server. For example, with
            // servers 1 and 2 and server 2 selected, the rules of server 1 are dropped.
            IEnumerable<KeyValuePair<int, EventActionRule>> eventActionRules = entitySet.GetEntityMap<EventActionRule>().Where(x => x.Value.ServerId == _server.Id);
            var result = new List<EventActionRuleTableItem>();
            // Every item receives the same shared maps to look up the titles for its rule.
            result.AddRange(eventActionRules.Select(x => new EventActionRuleTableItem(x.Value, resources, events, actions)));
            return result;
        }

        protected override void SortData(ref IList<EventActionRuleTableItem> data)
        {
            if (data == null)
                return;

            // Sorts on four keys using the UI's default string comparer. Rows with equal
            // SourceTitle are ordered by EventTitle, then by TargetTitle, then by ActionTitle. The
            // sorted list replaces data through the ref parameter.
            data = data.OrderBy(x => x.SourceTitle, UiGlobals.Comparers.DefaultStringComparer)
                .ThenBy(x => x.EventTitle, UiGlobals.Comparers.DefaultStringComparer)
                .ThenBy(x => x.TargetTitle, UiGlobals.Comparers.DefaultStringComparer)
                .ThenBy(x => x.ActionTitle, UiGlobals.Comparers.DefaultStringComparer).ToList();
        }

        #endregion
    }
}
