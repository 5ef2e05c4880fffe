/*
 * A wizard page that edits the channel name and recording configuration of the channels selected
 * in the parent's channel grid. Each selection change copies the selected items into Items and has
 * every aggregated property read its value from them. Edits go into those properties, Apply saves
 * only the changed ones to every item, and Cancel reads them again to discard edits. Property
 * notifications are relayed as the page's own bindable ChannelName, RecordingConfigName and
 * RecordingConfigImage. Apply asks for confirmation first when more than one channel is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;

using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;

using CentralServer;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.ChannelSettings
{
    public class ChannelsViewModel : MultipleDevicesPageViewModel
    {
        public ChannelsViewModel(MultipleDeviceViewModel parentViewModel)
        {
            ParentViewModel = parentViewModel;

            // Every selection change in the parent's channel grid rebuilds Items and re-reads the
            // properties.
            parentViewModel.ChannelsGridViewModel.SelectedItemsChanged += GridViewModel_SelectedItemsChanged;

            IsDefault = true;
            Items = new List<ChannelsGridItem>();

            RegisterProperty<ChannelsViewModel, bool>(x => IsMultiple, false);

            AggregatedProperties.Add(ChannelNameProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper<ChannelsGridItem, string>(x => x.ChannelName)) { DisplayName = Resources.ChannelsViewModel_ChannelNameProperty_DisplayName });
            AggregatedProperties.Add(RecordingConfigProperty = new ImageTextAggregatedProperty<int>(PropertyWrapperFactory.CreatePropertyWrapper<ChannelsGridItem, int>(x => x.RecordingConfigId), GetRecordingConfigTitle, GetRecordingConfigImage) { DisplayName = Resources.ChannelsViewModel_RecordingConfigProperty_DisplayName });

            // Relays the aggregated properties' notifications so bindings on the wrapper
            // properties refresh. Name and image are both derived from the one recording config
            // id, so both are raised together.
            ChannelNameProperty.PropertyChanged += (o, e) => OnPropertyChanged(() => ChannelName);
            RecordingConfigProperty.PropertyChanged += (o, e) =>
                                              {
                                                  OnPropertyChanged(() => RecordingConfigName);
                                                  OnPropertyChanged(() => RecordingConfigImage);
                                              };

            RegisterCommand(ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand));
            RegisterCommand(CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand));
            RegisterCommand(ChangeRecordingConfigCommand = new HardCommand(ExecuteChangeRecordingConfigCommand, CanExecuteChangeRecordingConfigCommand));

            // Items is still empty here, so the properties start from an empty selection until the
            // grid reports one.
            Refresh();
        }

        /// <summary>
        /// With exactly one selected channel this is false, and Apply saves without the
        /// confirmation dialog.
        /// </summary>
        public bool IsMultiple { get { return Items.Count > 1; } }

        public List<ChannelsGridItem> Items { get; private set; }

        [UsedImplicitly]
        public string ChannelName
        {
            get { return ChannelNameProperty.Value; }
            set { ChannelNameProperty.Value = value; }
        }

        public string RecordingConfigName
        {
            get { return RecordingConfigProperty.Text; }
        }

        public Image RecordingConfigImage
        {
            get { return RecordingConfigProperty.Image; }
        }

        public ICommand ChangeRecordingConfigCommand { get; private set; }

        public ICommand ApplyCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public MultipleDeviceViewModel ParentViewModel { get; private set; }

        public SimpleAggregatedProperty<string> ChannelNameProperty { get; private set; }

        public ImageTextAggregatedProperty<int> RecordingConfigProperty { get; private set; }

        public override MultipleDeviceGridViewType MultipleDeviceGridViewType
        {
            get { return MultipleDeviceGridViewType.Channel; }
        }

        private static string GetRecordingConfigTitle(int recordingSettingId)
        {
            // An id of 0 means no recording config. It shows the "None" resource text instead of
            // looking up a cached entity. GetRecordingConfigImage returns null for the same id.
            return recordingSettingId == 0
                ? Resources.ChannelsViewModel_GetRecordingConfigTitle_None
                : Globals.CurrentSession.DataReader.GetCachedEntity<RecordingConfig>(recordingSettingId).GetDisplayTitle();
        }

        private static Image GetRecordingConfigImage(int recordingSettingId)
        {
            return recordingSettingId != 0 ? ImageHelper.GetImage16(ImageType.RecordingSetting) : null;
        }

        private bool CanExecuteChangeRecordingConfigCommand()
        {
            return Items.Count > 0;
        }

        private void ExecuteChangeRecordingConfigCommand()
        {
            // Wraps the current id in a RecordingConfig so the selection dialog gets the current
            // config. A new id is assigned only when the dialog returns true, which raises the
            // name and image notifications through the handler in the constructor.
            IResource recordingConfig = new RecordingConfig { Id = RecordingConfigProperty.Value };

            if (Utils.SelectRecordingConfig(ref recordingConfig))
                RecordingConfigProperty.Value = recordingConfig.Id;
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            Refresh();
        }

        private bool CanExecuteApplyCommand()
        {
            // Enabled only when at least one property differs from what was read and the selection
            // is not empty.
            return AggregatedProperties.Any(x => x.IsChanged) && Items.Any();
        }

        private void ExecuteApplyCommand()
        {
            if (IsMultiple)
            {
                string header = string.Format(Resources.ChannelsViewModel_Apply_Message_Format, Items.Count);
                // Lists the display names set in the constructor, so the dialog names exactly the
                // fields that will be overwritten.
                IEnumerable<string> changedPropertyNames = AggregatedProperties.Where(x => x.IsChanged).Select(x => x.DisplayName);
                if (Utils.ShowMultipleEditConfirmationDialog(header, changedPropertyNames, "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}") != DialogResult.OK)
                    return;
            }

            // List-changed events on the parent's four lists are suspended while saving and
            // resumed when each using block disposes, so notifications are not raised for each
            // individual save.
            using (ParentViewModel.DevicesGridViewModel.Items.SuspendListChangedEvents(true))
            using (ParentViewModel.ChannelsGridViewModel.Items.SuspendListChangedEvents(true))
            using (ParentViewModel.Devices.SuspendListChangedEvents(true))
            using (ParentViewModel.Channels.SuspendListChangedEvents(true))
            {
                // Every changed property is saved to every item. For example, 3 channels and 2
                // changed properties give 6 saves. Unchanged properties are not written, so values
                // that differ between channels are kept.
                foreach (ChannelsGridItem item in Items)
                    foreach (IAggregatedProperty aggregatedProperty in AggregatedProperties.Where(x => x.IsChanged))
                        aggregatedProperty.Save(item);
            }

            // Reads the properties again from the items just saved, so they show the stored
            // values.
            Refresh();
        }

        private void GridViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            // Clears and refills the same list instead of replacing it, because Items is assigned
            // only in the constructor.
            Items.Clear();
            Items.AddRange(ParentViewModel.ChannelsGridViewModel.GetSelectedItems());
            OnPropertyChanged(() => Items);

            Refresh();
        }

        /// <summary>
        /// Has each property read its value from the current Items, then calls UpdateState.
        /// </summary>
        private void Refresh()
        {
            foreach (IAggregatedProperty aggregatedProperty in AggregatedProperties)
                aggregatedProperty.Read(Items);

            UpdateState();
        }
    }
}
