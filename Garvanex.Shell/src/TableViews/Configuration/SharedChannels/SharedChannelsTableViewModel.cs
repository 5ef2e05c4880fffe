/*
 * Builds a table of shared channels with actions to create, edit, delete, enable and disable them,
 * plus two filters that count enabled and disabled rows. GetData loads data layout groups, shared
 * channels and SNMP proxies from the current session, but only the shared channels become rows.
 * Each Can/Execute pair works on the selected rows. Enable and disable send cloned channels
 * through Utils.UpdateEnabled, and delete sends one batched update request. Edit, enable, disable
 * and delete reload the table with RefreshDataAsync only when their change succeeds, while create
 * hands its dialog result to ProcessResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.TableViews.Configuration.SharedChannels
{
    /// <summary>
    /// Shared channels table view model, used to display, create, modify, delete, enable and disable shared channels using UI.
    /// </summary>
    [Id("{EC8EDD8F-D0C5-4A9E-918E-EB1B6A235D40}")]
    public class SharedChannelsTableViewModel : VersionableCsObjectTableViewModel<SharedChannelsTableItem>
    {
        #region Constructors and Destructors

        /// <summary>
        /// The default constructor.
        /// </summary>
        public SharedChannelsTableViewModel()
        {
            // Register actions.
            Actions.Add(
                new UserAction(ExecuteCreateNewSharedChannelCommand, CanExecuteCreateNewSharedChannnelCommand,
                               ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.SharedChannel).NewItemCommandTitle)
                    {
                        ActionType = UserActionType.Create,
                        IsDefault = true
                    });
            AddDefaultEditAction();
            Actions.Add(new UserAction(ExecuteDeleteSelectedCommand, CanExecuteDeleteSelectedCommand, null)
            {
                ActionType = UserActionType.Delete,
            });
            // Unlike the create and delete actions, the disable and enable actions bind both the
            // Enabled and Visible options.
            Actions.Add(
                new UserAction(ExecuteDisableChannelCommand, CanExecuteDisableChannelCommand, Resources.SharedChannelsTableViewModel_Actions_DisableChannel_Text)
                {
                    ActionType = UserActionType.Other,
                    BindingOption = BindingOptions.Enabled | BindingOptions.Visible
                });
            Actions.Add(
                new UserAction(ExecuteEnableChannelCommand, CanExecuteEnableChannelCommand, Resources.SharedChannelsTableViewModel_Actions_EnableChannel_Text)
                {
                    ActionType = UserActionType.Other,
                    BindingOption = BindingOptions.Enabled | BindingOptions.Visible
                });

            // Define filters.
            Filters.Add(new TableFilter<SharedChannelsTableItem>
            {
                GetIsVisible = x => x.SharedChannel.Enabled,
                ComposeText = count => string.Format(Resources.SharedChannelsTableViewModel_Filters_IsEnabled_Format, count)
            });
            // The two filters split rows on the same Enabled flag, so their counts together cover
            // every row GetData produces.
            Filters.Add(new TableFilter<SharedChannelsTableItem>
            {
                GetIsVisible = x => !x.SharedChannel.Enabled,
                ComposeText = count => string.Format(Resources.SharedChannelsTableViewModel_Filters_IsDisabled_Format, count)
            });

            // Update filter counts.
            UpdateFilters();
        }


        #endregion

        #region Other Methods

        private bool CanExecuteEnableChannelCommand()
        {
            // True when at least one selected shared-channel row is disabled, so a mixed selection
            // still qualifies and the execute method acts only on its disabled rows.
            return
                Items.Any(
                    x =>
                    x.ObjectType == CSObjectTypes.SharedChannel && x.IsSelected && x.SharedChannel.Enabled == false);
        }

        private async void ExecuteEnableChannelCommand()
        {
            // Clones are passed, so UpdateEnabled works on copies rather than the objects held by
            // the rows. For example, two disabled and one enabled selected channel send only the
            // two disabled clones.
            List<SharedChannel> channels =
                Items.Where(
                    x =>
                    x.ObjectType == CSObjectTypes.SharedChannel && x.IsSelected && x.SharedChannel.Enabled == false)
                     .Select(x => (SharedChannel) x.SharedChannel.Clone())
                     .ToList();

            // Set new value for SharedChannel.Enabled.
            if (!Utils.UpdateEnabled(channels, true)) return;

            // Reload data, so that we get updated rights for one of the elements (Enable/Disable button was removed.
            await RefreshDataAsync();
        }

        private bool CanExecuteDisableChannelCommand()
        {
            // Enable has no such check, so in organization mode only the enable action can be
            // available.
            if (Globals.CurrentSession.IsOrganizationMode)
            {
                // Cannot be disabled when in organization mode.
                return false;
            }
            else
            {
                return
                    Items.Any(
                        x =>
                        x.ObjectType == CSObjectTypes.SharedChannel && x.IsSelected && x.SharedChannel.Enabled == true);
            }
        }

        private async void ExecuteDisableChannelCommand()
        {
            // Mirrors the enable path but picks the selected rows whose channel is currently
            // enabled.
            List<SharedChannel> channels =
                Items.Where(
                    x =>
                    x.ObjectType == CSObjectTypes.SharedChannel && x.IsSelected && x.SharedChannel.Enabled == true)
                     .Select(x => (SharedChannel) x.SharedChannel.Clone())
                     .ToList();

            // Set new value for SharedChannel.Enabled.
            if (!Utils.UpdateEnabled(channels, false)) return;

            // Reload data, so that we get updated rights for one of the elements (Enable/Disable button was removed.
            await RefreshDataAsync();
        }

        /// <summary>
        /// Determines whether the system can execute delete selected command.
        /// </summary>
        private bool CanExecuteDeleteSelectedCommand()
        {
            // Unlike enable and disable, this does not check the object type, so any selected row
            // makes delete available.
            return GetSelectedItems().Any();
        }

        /// <summary>
        /// Occurs when this view model Delete is executed.
        /// </summary>
        protected virtual async void ExecuteDeleteSelectedCommand()
        {
            // Any answer other than Yes cancels before any state change or server request.
            if (ShowDeletionConfirmation() != DialogResult.Yes) return;

            UpdateState();

            // All selected rows go into one UpdateRequest, so the deletion is sent as a single
            // batch.
            var request = new UpdateRequest();

            foreach (SharedChannelsTableItem item in GetSelectedItems())
            {
                var objectsRequestObject = new UpdateRequestObject(RequestOperationType.Delete, item.CsObject);
                request.UpdateRequestObjects.Add(objectsRequestObject);
            }

            UpdateResult result = Utils.UpdateObjects(request);

            // A null result is handled the same as a non-NoError code: state is updated again and
            // the table is not reloaded.
            if (result == null || result.ErrorCode != UpdateErrorCode.NoError)
            {
                UpdateState();
                return;
            }

            await RefreshDataAsync();
        }

        protected override bool CanExecuteEditSelectedItemCommand()
        {
            // Ignore attempts to edit more than one item at a time.
            List<SharedChannelsTableItem> selectedItems = GetSelectedItems().ToList();
            // Editing is offered only when exactly one item is selected; zero or several selected
            // items disable it.
            if (selectedItems.Count != 1) return false;

            SharedChannelsTableItem selectedItem = Items.SingleOrDefault(x => x.IsSelected);
            if (selectedItem == null) return false;

            // Only shared channels can be edited.
            if (selectedItem.CsObject.ObjectType != CSObjectTypes.SharedChannel) return false;

            return true;
        }

        protected override async void ExecuteEditSelectedItemCommand()
        {
            // Single throws unless exactly one row is selected, so this relies on the can-execute
            // check having passed.
            SharedChannelsTableItem selectedItem = Items.Single(x => x.IsSelected);

            // The table is reloaded only when the edit dialog reports that changes were applied.
            var result = Utils.EditCSObject(selectedItem.CsObject, false, FormStartPosition.CenterParent, null);
            if (!result.IsApplied) return;

            await RefreshDataAsync();
        }

        private bool CanExecuteCreateNewSharedChannnelCommand()
        {
            // Creating is always available, whatever the selection or session mode.
            return true;
        }

        private void ExecuteCreateNewSharedChannelCommand()
        {
            // The new channel is created under the context's parent group, and this method does
            // not call RefreshDataAsync itself.
            CsObjectViewDialogResult result = Utils.CreateResource<SharedChannel>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        protected override IList<SharedChannelsTableItem> GetData()
        {
            // Three object types are requested, but only shared channels are turned into rows
            // below.
            EntitySet entitySet = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
                {
                    CSObjectTypes.DataLayoutGroup,
                    CSObjectTypes.SharedChannel,
                    CSObjectTypes.SNMPProxy
                });
            // A missing entity set yields null rather than an empty list.
            if (entitySet == null) return null;

            var channelMap = entitySet.GetEntityMap<SharedChannel>();
            var items = new List<SharedChannelsTableItem>();
            // Each entry in the shared channel map becomes one row built from the map's value.
            items.AddRange(channelMap.Select(x => new SharedChannelsTableItem(x.Value)));

            return items;
        }

        #endregion
    }
}
