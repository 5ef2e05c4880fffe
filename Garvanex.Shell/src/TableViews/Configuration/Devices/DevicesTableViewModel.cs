/*
 * Shows device groups and devices as rows of one configuration table, and connects the table's
 * filters, create, edit, delete and navigation actions to dialogs and server updates. The
 * constructor registers every filter and action, some only when a feature is enabled. It also
 * subscribes to selection changes so the edit action's label follows how many rows are selected.
 * Rows come from GetResourceData. Several actions reload the table with RefreshDataAsync after
 * they succeed, and the device-creating actions first check the licensed channel count through
 * CanAddDevices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.BulkEdit.Device;
using Device = CentralServer.Device;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Configuration.Devices
{
    [Id("{C50BDB7E-9BF6-45F1-BE9D-9B88C151A73F}")]
    public class DevicesTableViewModel : ConfigurationResourceTableViewModel<DevicesTableItem>
    {
        /// <summary>
        /// Kept so the selection handler can rename the edit action after construction.
        /// </summary>
        private readonly UserAction _editAction;

        public DevicesTableViewModel()
        {
            // Each filter pairs a row predicate with a text formatter that receives the number of
            // matching rows.
            Filters.Add(new TableFilter<DevicesTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.DeviceGroup,
                ComposeText = count => String.Format(Resources.DevicesTableViewModel_Filters_DeviceGroup_Format, count)
            });

            Filters.Add(new TableFilter<DevicesTableItem>
                {
                    GetIsVisible = x => x.ItemType == ResourceType.Device,
                    ComposeText = count => String.Format(Resources.DevicesTableViewModel_Filters_Device_Format, count)
                });

            // The replication filter is registered only when that feature is present.
            if (Globals.Features.Contains(Feature.Replication))
            {
                Filters.Add(new TableFilter<DevicesTableItem>
                {
                    GetIsVisible = x => x.IsReplication,
                    ComposeText = count => String.Format(Resources.DevicesTableViewModel_Filters_IsReplication_Format, count),
                });
            }

            if (Globals.Features.Contains(Feature.Servers))
            {
                // The cast is safe here because the predicate first checks that the row is a
                // Device. It matches devices whose ParentId is 0.
                Filters.Add(new TableFilter<DevicesTableItem>
                {
                    GetIsVisible = x => x.ItemType == ResourceType.Device && ((Device)x.Resource).ParentId == 0,
                    ComposeText = count => String.Format(Resources.DevicesTableViewModel_Filters_DeviceNoParentId_Format, count)
                });
            }

            // Runs after every filter, including the feature-gated ones, has been added.
            UpdateFilters();

            // Creating a device is the default action.
            Actions.Add(new UserAction(ExecuteCreateDeviceCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.Device).NewItemCommandTitle)
            {
                ActionType = UserActionType.Create,
                IsDefault = true
            });
            Actions.Add(new UserAction(ExecuteCreateGroupCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DeviceGroup).NewItemCommandTitle)
            {
                ActionType = UserActionType.Create
            });
            if (Globals.Features.Contains(Feature.TemporaryFeatureAddMultipleDevices))
            {
                Actions.Add(new UserAction(ExecuteCreateMultipleIpDevicesCommand, null, Resources.DevicesTableViewModel_Actions_CreateMultipleIpDevices_Text)
                {
                    ActionType = UserActionType.Create
                });
            }
            Actions.Add(new UserAction(ExecutePerformDeviceAutodiscoveryCommand, null, Resources.DevicesTableViewModel_Actions_DeviceAutodiscovery_Text)
            {
                ActionType = UserActionType.Create
            });
            // Stored so its text can change between single and bulk edit.
            _editAction = AddDefaultEditAction();
            AddAssignGroupAction(ResourceType.Device);
            AddRemoveFromGroupAction();
            Actions.Add(new UserAction(ExecuteNavigateToChannelsCommand, CanExecuteNavigateToChannelsCommand, Resources.DevicesTableViewModel_Actions_NavigateToChannels_Text)
            {
                ActionType = UserActionType.Navigation
            });
            AddDefaultDeleteAction();

            SelectedItemsChanged += DevicesTableViewModel_SelectedItemsChanged;
        }

        private void DevicesTableViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            // Zero or one selected rows show "Edit", and two or more show "Bulk edit".
            _editAction.Text = SelectedCount < 2 ? "Edit" : "Bulk edit";
        }

        protected override bool CanExecuteEditSelectedItemCommand()
        {
            // A single selection keeps the base rule. Any other count needs at least one selected
            // row, and all of them must be devices. An empty selection fails Any, and a mixed
            // selection fails All, so any group in a multi-selection disables bulk edit.
            if (SelectedCount == 1)
            {
                return base.CanExecuteEditSelectedItemCommand();
            }

            var selectedItems = GetSelectedItems();
            return selectedItems.Any() && selectedItems.All(x => x.ItemType == ResourceType.Device);
        }

        protected override async void ExecuteEditSelectedItemCommand()
        {
            if (SelectedCount == 1)
            {
                base.ExecuteEditSelectedItemCommand();
                return;
            }

            // Several selected devices are edited together through one DeviceView, whose dialog
            // model is loaded with the whole device list.
            var selectedItems = GetSelectedItems().ToList();
            var devices = selectedItems.Select(x => x.Device).ToList();

            var view = new DeviceView();
            var viewModel = new DevicesDialogViewModel();
            view.ViewModel = viewModel;
            viewModel.DeviceViewModel.Load(devices);

            // The table is reloaded only when the dialog reports success.
            var result = DialogUtils.ShowDialogView(view);
            if (result.IsSuccess)
            {
                var refreshResult = await RefreshDataAsync();
            }
        }

        protected override async void ExecuteDeleteSelectedCommand()
        {
            // Two questions are asked. The first confirms the deletion, and the second decides
            // whether related channels are deleted as well.
            if (ShowDeletionConfirmation() != DialogResult.Yes)
            {
                return;
            }

            var message = Resources.DevicesTableViewModel_ExecuteDeleteSelectedCommand_Delete_RelatedItems;
            var result = DialogUtils.ShowQuestion(message, null, Resources.ResourceTableViewModel_DeleteSelected_Question_Title, false,
                GetDialogId("RemoveRelatedItems"));
            UpdateState();
            var request = new UpdateRequest();
            // Only rows with IsSelected set are sent. A Yes to the second question becomes the
            // removeChannels flag.
            FillDeleteRequest(request, Items.Where(x => x.IsSelected).ToList(), result == DialogResult.Yes);

            var updateResult = Utils.UpdateObjects(request);
            // A null result or a nonzero ErrorCode counts as failure, and the table is not
            // reloaded.
            if (updateResult == null || updateResult.ErrorCode != 0)
            {
                UpdateState();
                return;
            }
            var refreshDataResult = await RefreshDataAsync();
        }

        private bool CanExecuteNavigateToChannelsCommand()
        {
            // Groups in the selection are ignored. For example, one device plus one group counts
            // as one device, so navigation is enabled. Two devices disable it.
            var selectedItems = Items.Where(x => x.IsSelected && x.ItemType == ResourceType.Device);
            return selectedItems.Count() == 1;
        }

        private void ExecuteNavigateToChannelsCommand()
        {
            var item = Items.FirstOrDefault(x => x.IsSelected && x.ItemType == ResourceType.Device);
            if (item == null)
            {
                return;
            }

            // The view switches to channels with the selected device as its only item.
            ChangeView(ViewType.Channels, new DevicesTableItem[] { item });
        }

        private bool CanExecuteAssignServerCommand()
        {
            var selectedItems = Items.Where(x =>
                x.IsSelected && x.ItemType == ResourceType.Device && !(x.Device.ConfigFlags.HasAnyFlag(DeviceModelCapabilities.OfflineFallback)));
            return selectedItems.Any();
        }

        private async void ExecuteAssignServerCommand()
        {
            var deviceItems = Items.Where(x => x.IsSelected && x.ItemType == ResourceType.Device && !(x.Device.ConfigFlags.HasAnyFlag(DeviceModelCapabilities.OfflineFallback))).Select(x => (Device)x.Resource);
            if (Utils.AssignServer(deviceItems))
            {
                var refreshDataResult = await RefreshDataAsync();
            }
        }

        private void FillDeleteRequest(UpdateRequest request, IList<DevicesTableItem> selectedItems, bool removeChannels)
        {
            // Gathers, for each selected item, every DeviceChannel whose ParentId equals that
            // item's resource Id. Each channel is first detached by setting ParentId to 0 and
            // added as an update. When removeChannels is true, a delete for the same channel is
            // added right after its update. The base call then adds the selected items themselves.
            var channels = selectedItems.Select(item => Globals.CurrentSession.DataReader.GetData<DeviceChannel>().Values.Where(x => x.ParentId == item.Resource.Id)).SelectMany(c => { var list = c as IList<DeviceChannel> ?? c.ToList(); return list; });
            foreach (var deviceChannel in channels)
            {
                deviceChannel.ParentId = 0;
                request.UpdateRequestObjects.Add(deviceChannel.ToUpdateRequestObject());

                if (removeChannels)
                {
                    request.UpdateRequestObjects.Add(deviceChannel.ToDeleteRequestObject());
                }
            }
            
            base.FillDeleteRequest(request, selectedItems);
        }

        private async void ExecuteCreateMultipleIpDevicesCommand()
        {
            // Creating many IP devices, autodiscovery and single device creation share the same
            // licence check and warning. They all test for room for one more channel.
            if (!CanAddDevices())
            {
                DialogUtils.ShowWarning(Resources.DevicesTableViewModel_ExecuteCreateDeviceCommand_TooManyDevices);
                return;
            }

            var result = Utils.CreateMultipleIpDevices();
            if (result)
            {
                var refreshResult = await RefreshDataAsync();
            }
        }

        private async void ExecutePerformDeviceAutodiscoveryCommand()
        {
            if (!CanAddDevices())
            {
                DialogUtils.ShowWarning(Resources.DevicesTableViewModel_ExecuteCreateDeviceCommand_TooManyDevices);
                return;
            }

            var result = Utils.PerformDeviceAutodiscovery();
            if (result)
            {
                var refreshResult = await RefreshDataAsync();
            }
        }

        private void ExecuteCreateGroupCommand()
        {
            // A new group is created inside the current context's parent group.
            var result = Utils.CreateResource<DeviceGroup>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        private void ExecuteCreateDeviceCommand()
        {
            if (!CanAddDevices())
            {
                DialogUtils.ShowWarning(Resources.DevicesTableViewModel_ExecuteCreateDeviceCommand_TooManyDevices);
                return;
            }

            // A new device also goes into the current context's parent group, but only after the
            // licence check passes.
            var result = Utils.CreateResource<Device>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        /// <summary>
        /// Without a licence, nothing can be added. Otherwise the requested count is added to the
        /// active channel count and compared with the licensed channel count. For example, with a
        /// licence for 10 channels and 9 active, the default count gives 10, which is allowed. With
        /// 10 active it gives 11, which is refused.
        /// </summary>
        private bool CanAddDevices(int count = 1)
        {
            if (Globals.License == null)
            {
                return false;
            }

            var activeCount = Globals.CurrentSession.DataManager.Do(x => x.GetActiveChannelCount()) + count;
            return Globals.License.ChannelCount >= activeCount;
        }

        public override IList<DevicesTableItem> GetResourceData()
        {
            // Users and user groups are loaded alongside devices and groups, so the shared
            // resource map covers all four kinds.
            var entitySet = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes> { CSObjectTypes.Device, CSObjectTypes.DeviceGroup, CSObjectTypes.UserGroup, CSObjectTypes.User });

            if (entitySet == null)
            {
                // A missing entity set is passed on as null rather than as an empty list.
                return null;
            }

            var resources = entitySet.GetEntityMap<Resource>();
            var devices = entitySet.GetEntityMap<Device>();
            var deviceGroups = entitySet.GetEntityMap<DeviceGroup>();
            var items = new List<DevicesTableItem>();

            // Groups are added before devices. Only device rows receive the full resource map.
            items.AddRange(deviceGroups.Select(x => new DevicesTableItem(x.Value)));
            items.AddRange(devices.Select(x => new DevicesTableItem(x.Value, resources)));

            return items;
        }
    }
}
