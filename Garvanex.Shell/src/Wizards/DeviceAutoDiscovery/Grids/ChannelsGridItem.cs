/*
 * Wraps one discovered device channel as a grid row, exposing its title, recording group, parent
 * device name and a selection flag. Reads and writes go straight through to the DeviceChannel and
 * parent DeviceGridItem. Each row is checked by one static validator with two rules. Both rules
 * attach their errors to ChannelName.
 */
namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
    using System.Drawing;

    using CentralServer;

    using Garvanex.Infrastructure.Annotations;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Validation;
    using Garvanex.Infrastructure.Validation.Generic;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;
    using Garvanex.Views.Grids;

    public class ChannelsGridItem : ValidatableGridItem
    {
        /// <summary>
        /// Shared by every row and filled once by the static constructor, so rules must not be
        /// added per instance.
        /// </summary>
        private static readonly Validator<ChannelsGridItem> FoundChannelGridItemValidator = new Validator<ChannelsGridItem>();

        /// <summary>
        /// New rows start selected.
        /// </summary>
        private bool _isSelected = true;

        static ChannelsGridItem()
        {
            // Reads DeviceChannel.Title directly. ChannelName returns that same value, so an empty
            // or whitespace-only title is reported on that column.
            FoundChannelGridItemValidator
                .AddRule(
                    x => x.ChannelName,
                    x => !string.IsNullOrWhiteSpace(x.DeviceChannel.Title),
                    x => Resources.ChannelsGridItem_DeviceChannelTitleField_Error);

            // Counts Title values equal to ChannelName across the parent's persisted and local
            // sets. It passes only when the count is exactly 1, so zero matches or two or more
            // both raise the duplicate error. It dereferences Device.ParentViewModel, so Device
            // must be set before validation.
            FoundChannelGridItemValidator
                .AddRule(
                    x => x.ChannelName,
                    x => x.Device.ParentViewModel.ResourceUniqueStringsManager.ValueCount<DeviceChannel>(
                        new[]
                                {
                                    x.Device.ParentViewModel.PersistedSet,
                                    x.Device.ParentViewModel.LocalSet
                                },
                        "Title",
                        x.ChannelName) == 1,
                    x => Resources.ChannelsGridItem_TitleField_Duplicated_Error);
        }

        /// <summary>
        /// Hands the shared validator to the base. Device is assigned here and never changes
        /// afterwards, which the duplicate rule relies on.
        /// </summary>
        public ChannelsGridItem(DeviceGridItem device, DeviceChannel channel) : base(FoundChannelGridItemValidator)
        {
            DeviceChannel = channel;
            Image = ImageHelper.GetImage16(ResourceType.camera);
            Device = device;
        }

        public Image Image { get; private set; }

        public DeviceGridItem Device { get; private set; }
        
        public DeviceChannel DeviceChannel { get; private set; }

        /// <summary>
        /// Writes through to DeviceChannel.Title and notifies under ChannelName, the name the
        /// validation rules are keyed on.
        /// </summary>
        public string ChannelName
        {
            get { return DeviceChannel.Title; }
            [UsedImplicitly]
            set
            {
                DeviceChannel.Title = value;
                OnPropertyChanged(() => ChannelName);
            }
        }

        /// <summary>
        /// Maps directly onto DeviceChannel.RecordingGroupId. The grid shows it through a combo
        /// column.
        /// </summary>
        public int RecordingConfigId
        {
            get { return DeviceChannel.RecordingGroupId; }
            [UsedImplicitly]
            set
            {
                DeviceChannel.RecordingGroupId = value;
            }
        }

        /// <summary>
        /// Title of the parent row's device, not of this channel.
        /// </summary>
        public string DeviceName
        {
            get { return Device.Device.Title; }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            [UsedImplicitly]
            set
            {
                PropertyChangedNotifier.SetField(ref _isSelected, value);
            }
        }
    }
}
