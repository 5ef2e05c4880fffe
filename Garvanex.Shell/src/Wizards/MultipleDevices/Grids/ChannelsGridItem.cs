/*
 * Wraps one DeviceChannel as a validatable grid row in the multiple-device wizard, exposing the
 * channel's title and recording group for binding and linking the channel to the device row that
 * owns it. The constructor finds that device row in the parent view model's devices grid by
 * matching the channel's ParentId, so the device must already be in that grid before its channels
 * are wrapped. DeviceName then reads through to that row.
 */
using System.Linq;
using CentralServer;
using CentralServer.Catalog;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Validation.Generic;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
  public class ChannelsGridItem : ValidatableGridItem
  {
    #region Construction and Destruction

    public ChannelsGridItem(Validator<ChannelsGridItem> validator, DeviceChannel channel, MultipleDeviceViewModel parentViewModel)
      : base(validator)
    {
      _parent = parentViewModel;

      DeviceChannel = channel;
      // First throws if no device row has an Id equal to this channel's ParentId.
      DevicesValidatableGridItem = _parent.DevicesGridViewModel.Items.First(x => x.Device.Id == channel.ParentId);
      ImageType = ResourceType.Channel.GetImageType();
    }

    #endregion Construction and Destruction

    #region Properties

    public ImageType ImageType { get; set; }
    public DeviceChannel DeviceChannel { get; set; }
    public DevicesValidatableGridItem DevicesValidatableGridItem { get; set; }

    [UsedImplicitly]
    public string ChannelName
    {
      get
      {
        return DeviceChannel.Title;
      }
      set
      {
        DeviceChannel.Title = value;
        RaisePropertyChanged("");
      }
    }

    [UsedImplicitly]
    public int RecordingConfigId
    {
      get
      {
        return DeviceChannel.RecordingGroupId;
      }
      set
      {
        // Writes through to the channel without raising a change notification, unlike ChannelName.
        DeviceChannel.RecordingGroupId = value;
      }
    }

    public string DeviceName
    {
      get
      {
        return DevicesValidatableGridItem.DeviceName;
      }
    }

    #endregion Properties

    private readonly MultipleDeviceViewModel _parent;
  }
}
