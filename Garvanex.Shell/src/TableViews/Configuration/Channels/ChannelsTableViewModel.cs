/*
 * Builds the configuration table of channel groups and channels from one server data snapshot. It
 * sets up count-labelled filters and the user actions that act on the rows currently selected in
 * Items. Each action's CanExecute method checks the same row conditions that its Execute method
 * later re-selects. Most actions that change channels pass clones of the rows' DeviceChannel
 * objects to an update call, then reload the table only when that call reports success. A
 * selection-change handler keeps the edit action's caption in step with how many rows are
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using CentralServerClient;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.BulkEdit.Channel;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Infrastructure.Bindings;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Configuration.Channels
{
    /// <summary>
    /// Класс ViewModel табличного представления каналов устройств видеонаблюдения.
    /// </summary>
    [Id("{D08E2599-24EF-4D44-A3A5-1DB4BECBB214}")]
    public class ChannelsTableViewModel : ConfigurationResourceTableViewModel<ChannelsTableItem>
    {
        /// <summary>
        /// Базовый конструктор.
        /// </summary>
        public ChannelsTableViewModel()
        {
            #region Filters

            // Each filter pairs a row predicate with a text builder that formats the count it
            // receives into a localized resource string.
            Filters.Add(
                new TableFilter<ChannelsTableItem>
                {
                    GetIsVisible = x => x.ItemType == ResourceType.ChannelGroup,
                    ComposeText = count => string.Format(
                        Resources.ChannelsTableViewModel_Filters_ChannelGroup_Format,
                        count)
                });

            Filters.Add(
                new TableFilter<ChannelsTableItem>
                {
                    GetIsVisible = x => x.ItemType == ResourceType.Channel,
                    ComposeText = count => string.Format(
                        Resources.ChannelsTableViewModel_Filters_Channel_Format,
                        count)
                });

            // This filter is added only when the replication feature is present, and the
            // create-replication action below has the same check.
            if (Globals.Features.Contains(Feature.Replication))
            {
                Filters.Add(
                    new TableFilter<ChannelsTableItem>
                    {
                        GetIsVisible = x => x.IsReplication,
                        ComposeText = count => string.Format(
                            Resources.ChannelsTableViewModel_Filters_IsReplication_Format,
                            count)
                    });
            }

            // Groups never match here, because only channel rows with IsAttached false qualify.
            Filters.Add(
                new TableFilter<ChannelsTableItem>
                {
                    GetIsVisible = x => x.ItemType == ResourceType.Channel && !x.IsAttached,
                    ComposeText = count => string.Format(
                        Resources.ChannelsTableViewModel_Filters_IsAttached_Format,
                        count)
                });

            // The enabled and disabled filters use explicit comparisons, so a row counts under one
            // only when IsEnabled equals exactly that value.
            Filters.Add(
                new TableFilter<ChannelsTableItem>
                {
                    GetIsVisible = x => x.IsEnabled == true,
                    ComposeText = count => string.Format(
                        Resources.ChannelsTableViewModel_Filters_IsEnabled_Format,
                        count)
                });

            Filters.Add(
                new TableFilter<ChannelsTableItem>
                {
                    GetIsVisible = x => x.IsEnabled == false,
                    ComposeText = count => string.Format(
                        Resources.ChannelsTableViewModel_Filters_IsDisabled_Format,
                        count)
                });

            // Runs once after every filter has been added, so the filter set is complete when it
            // is processed.
            UpdateFilters();

            #endregion Filters

            #region Actions

            // Creating a group has no CanExecute delegate and is the default create action.
            Actions.Add(
                new UserAction(
                    ExecuteCreateGroupCommand,
                    null,
                    Resources.ChannelsTableViewModel_Actions_CreateGroup_Text)
                {
                    ActionType = UserActionType.Create,
                    IsDefault = true,
                });

            // The returned action is kept so the selection handler can rename it between single
            // and bulk editing.
            _editAction = AddDefaultEditAction();
            AddAssignGroupAction(ResourceType.Channel);

            // Both recording-config actions share one CanExecute check and are placed in group 1.
            Actions.Add(
                new UserAction(
                    ExecuteAssignRecordingConfigCommand,
                    CanExecuteAssignRecordingConfigCommand,
                    Resources.ChannelsTableViewModel_Actions_AssignRecordingConfig_Text)
                {
                    ActionType = UserActionType.Other,
                    Group = 1
                });

            Actions.Add(
                new UserAction(
                    ExecuteAssignSubstreamRecordingConfigCommand,
                    CanExecuteAssignRecordingConfigCommand,
                    Resources.ChannelsTableViewModel_Actions_AssignSubstreamRecordingConfig_Text)
                {
                    ActionType = UserActionType.Other,
                    Group = 1
                });

            Actions.Add(
                new UserAction(
                    ExecuteDisableChannelCommand,
                    CanExecuteDisableChannelCommand,
                    Resources.ChannelsTableViewModel_Actions_DisableChannel_Text)
                {
                    ActionType = UserActionType.Other,
                    BindingOption = Infrastructure.Bindings.Commands.BindingOptions.OnlyVisible,
                });

            Actions.Add(
                new UserAction(
                    ExecuteEnableChannelCommand,
                    CanExecuteEnableChannelCommand,
                    Resources.ChannelsTableViewModel_Actions_EnableChannel_Text)
                {
                    ActionType = UserActionType.Other,
                    BindingOption = Infrastructure.Bindings.Commands.BindingOptions.OnlyVisible,
                });

            AddRemoveFromGroupAction();

            // In organization mode the delete and create-replication actions are never added.
            if (!Globals.CurrentSession.IsOrganizationMode)
            {
                AddDefaultDeleteAction();

                if (Globals.Features.Contains(Feature.Replication))
                {
                    Actions.Add(
                        new UserAction(
                            ExecuteCreateReplicationCommand,
                            CanExecuteCreateReplicationCommand,
                            Resources.ChannelsTableViewModel_Actions_CreateReplication_Text)
                        {
                            ActionType = UserActionType.Other
                        });
                }
            }

            #endregion Actions

            // The edit caption is set only by this handler, so it changes only when the selection
            // changes.
            SelectedItemsChanged += DevicesTableViewModel_SelectedItemsChanged;
        }

        void DevicesTableViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            // With 0 or 1 rows selected the caption is "Edit". With 2 or more it is "Bulk edit".
            _editAction.Text = SelectedCount < 2 ? "Edit" : "Bulk edit";
        }

        private readonly UserAction _editAction;
        /// <summary>
        /// A single selection is left to the base rule. For any other count, editing is allowed
        /// only when the selection is non-empty and every row is a channel. For example, three
        /// channels plus one group gives false, and an empty selection gives false.
        /// </summary>
        protected override bool CanExecuteEditSelectedItemCommand()
        {
            if (SelectedCount == 1)
            {
                return base.CanExecuteEditSelectedItemCommand();
            }

            var items = GetSelectedItems();
            if (items.Any() && items.All(x => x.ItemType == ResourceType.Channel))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Метод, вызываемый по действию для редактирования.
        /// </summary>
        protected override async void ExecuteEditSelectedItemCommand()
		{
			// A single selection uses the base edit path. Only multi-row selections reach the bulk
			// dialog below.
			if (SelectedCount == 1)
			{
				base.ExecuteEditSelectedItemCommand();
				return;
			}

			var items = GetSelectedItems();
			// The bulk path relies on the CanExecute rule that every selected row is a channel. It
			// passes the rows' own DeviceChannel objects to the dialog, not clones.
			var deviceChannels = items.Select(x => x.DeviceChannel).ToList();

            var view = new ChannelView();
		    var viewModel = new ChannelsDialogViewModel();
            view.ViewModel = viewModel;
            viewModel.ChannelViewModel.Load(deviceChannels);
            var viewResult = DialogUtils.ShowDialogView(view);
            // The table is reloaded only when the dialog reports success. A cancelled dialog
            // leaves the rows as they are.
            if (viewResult.IsSuccess)
		    {
                await RefreshDataAsync();
		    }
		}

		private bool CanExecuteEnableChannelCommand()
		{
			// Enabling is offered when at least one selected channel is disabled. Unlike
			// disabling, it is not blocked in organization mode.
			return Items.Any(x => x.ItemType == ResourceType.Channel && x.IsSelected && x.IsEnabled == false);
		}

		private async void ExecuteEnableChannelCommand()
		{
		    // In a mixed selection, channels that are already enabled are skipped, so only the
		    // disabled ones are sent for update.
		    var collItems = Items.Where(x => x.ItemType == ResourceType.Channel && x.IsSelected && x.IsEnabled == false);
		    var deviceChannels = collItems.Select(x => (DeviceChannel) x.DeviceChannel.Clone()).ToList();
		    // When UpdateEnabled returns false the method returns without reloading.
		    if (!deviceChannels.UpdateEnabled(true))
			{
				return;
			}

            await RefreshDataAsync();
		}

		private bool CanExecuteDisableChannelCommand()
		{
			// Disabling needs at least one selected enabled channel and is unavailable in
			// organization mode.
			return !Globals.CurrentSession.IsOrganizationMode && Items.Any(x => x.ItemType == ResourceType.Channel && x.IsSelected && x.IsEnabled == true);
		}

		private async void ExecuteDisableChannelCommand()
		{
		    var collItems = Items.Where(x => x.ItemType == ResourceType.Channel && x.IsSelected && x.IsEnabled == true);
		    var deviceChannels = collItems.Select(x => (DeviceChannel) x.DeviceChannel.Clone()).ToList();
			if (!deviceChannels.UpdateEnabled(false))
			{
				return;
			}

            await RefreshDataAsync();
		}

		private bool CanExecuteAssignRecordingConfigCommand()
		{
			// Shared by the main-stream and substream assignment actions. It needs at least one
			// selected channel and no organization mode.
			return !Globals.CurrentSession.IsOrganizationMode && Items.Any(x => x.ItemType == ResourceType.Channel && x.IsSelected);
		}

		private async void ExecuteAssignRecordingConfigCommand()
		{
		    var items = Items.Where(x => x.ItemType == ResourceType.Channel && x.IsSelected).ToList();

            IResource resource = null;
            // The selected channels are captured before the picker opens. If the picker returns
            // false, nothing is changed.
            if (!Garvanex.Shell.Views.Common.Utils.SelectRecordingConfig(ref resource))
            {
                return;
            }

		    var deviceChannels = items.Select(x => (DeviceChannel)x.DeviceChannel.Clone()).ToList();
            // The chosen resource's Id is written into the clones. A false result skips the
            // reload.
            if (!deviceChannels.AssignRecordingConfigId(resource.Id))
            {
                return;
            }

            await RefreshDataAsync();
		}

		/// <summary>
		/// Works the same way as the main-stream assignment, except that it calls
		/// AssignSubstreamRecordingConfigId.
		/// </summary>
		private async void ExecuteAssignSubstreamRecordingConfigCommand()
		{
		    var items = Items.Where(x => x.ItemType == ResourceType.Channel && x.IsSelected).ToList();

            IResource resource = null;
            if (!Garvanex.Shell.Views.Common.Utils.SelectRecordingConfig(ref resource))
            {
                return;
            }

            var deviceChannels = items.Select(x => (DeviceChannel)x.DeviceChannel.Clone()).ToList();
            if (!deviceChannels.AssignSubstreamRecordingConfigId(resource.Id))
            {
                return;
            }

            await RefreshDataAsync();
		}

		private bool CanExecuteCreateReplicationCommand()
		{
			// Only selected channels whose IsReplication is false count, so rows that are already
			// replicated never enable the action.
			var items = Items.Where(x => x.ItemType == ResourceType.Channel && x.IsSelected && x.IsReplication == false).ToList();
			return items.Count > 0;
		}

		private async void ExecuteCreateReplicationCommand()
		{
		    var items = Items.Where(x => x.ItemType == ResourceType.Channel && x.IsSelected && x.IsReplication == false).ToList();

		    // CreateReplications returns a nullable bool. Only true leads to a reload, and both
		    // false and null return early.
		    bool? result = Garvanex.Shell.Views.Common.Utils.CreateReplications(items.Select(x => x.DeviceChannel).ToList());
			if (result != true)
			{
				return;
			}

            await RefreshDataAsync();
		}

		/// <summary>
		/// Deletion needs a non-empty selection with no system objects. The attachment check
		/// applies only to channel rows. For example, a group plus an unattached channel gives
		/// true, while any attached channel gives false.
		/// </summary>
		protected override bool CanExecuteDeleteSelectedCommand()
		{

			var items = Items.Where(x => x.IsSelected).ToList();
			if (items.Count == 0)
			{
				return false;
			}

			if (items.Any(x => x.Resource.IsSystemObject))
			{
				return false;
			}

			return items.Where(x => x.ItemType == ResourceType.Channel).All(x => !x.IsAttached);
		}

		private void ExecuteCreateGroupCommand()
        {
			// The new group is placed under the table context's current parent group, and the
			// outcome is passed to ProcessResult.
			var result = Garvanex.Shell.Views.Common.Utils.CreateResource<DeviceChannelGroup>(new ResourceContext
			{
				ParentGroup = Context.ParentGroup
			});
			ProcessResult(result);
		}

        public override IList<ChannelsTableItem> GetResourceData()
        {
            // One read fetches all the listed object types together. Only the device, channel,
            // channel-group and resource maps are used below.
            var entitySet = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
            {
                CSObjectTypes.DeviceChannel,
                CSObjectTypes.DeviceChannelGroup,
                CSObjectTypes.DeviceRecognizer,
                CSObjectTypes.DeviceMessageSource,
                CSObjectTypes.DeviceRs485,
                CSObjectTypes.Device,
                CSObjectTypes.DeviceGroup,
                CSObjectTypes.Service,
            });

            // A null snapshot is passed on as null, and callers such as the device overload below
            // check for it.
            if (entitySet == null)
            {
                return null;
            }

			var devices = entitySet.GetEntityMap<Device>();
			var deviceChannels = entitySet.GetEntityMap<DeviceChannel>();
			var deviceChannelGroups = entitySet.GetEntityMap<DeviceChannelGroup>();
			var resources = entitySet.GetEntityMap<Resource>();

            var items = new List<ChannelsTableItem>();
            // Group rows come first, then channel rows. Each channel row also gets the device and
            // resource maps to resolve related data.
            items.AddRange(deviceChannelGroups.Select(x => new ChannelsTableItem(x.Value)));
            items.AddRange(deviceChannels.Select(x => new ChannelsTableItem(x.Value, devices, resources)));

            return items;
        }

        public override IList<ChannelsTableItem> GetResourceData(IResource resource)
        {
            // For a device resource, the full table is built and then cut down to the channels
            // whose ParentId equals the device's Id. Any other resource type is handled by the
            // base implementation.
            if (resource.Type == ResourceType.Device)
            {
                var items = GetResourceData();
                if (items == null)
                {
                    return null;
                }

                return items.Where(x => x.ItemType == ResourceType.Channel && x.DeviceChannel.ParentId == resource.Id).ToList();
            }

            return base.GetResourceData(resource);
        }
    }
}
