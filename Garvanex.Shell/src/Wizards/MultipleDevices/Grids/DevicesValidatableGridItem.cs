/*
 * Wraps one Device as an editable, validatable grid row in the multiple-device wizard. Edits are
 * written straight to the device, and the device's DeviceModel is looked up from the session's
 * cached models. Changing ModelId is the main path: it swaps the model, resets the capability
 * flags, and has the parent view model trim or add channels so the device ends up with as many as
 * the new model declares. Vendor, Model, ModelDisplayTitle and ChannelCount fall back to empty
 * strings or zero while no model is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using CentralServer.Catalog;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Validation.Generic;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Helpers;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
  public class DevicesValidatableGridItem : ValidatableGridItem
  {
    private readonly MultipleDeviceViewModel ParentViewModel;

    #region Construction and Destruction

    public DevicesValidatableGridItem(Validator<DevicesValidatableGridItem> validator, Device device, MultipleDeviceViewModel parentViewModel)
      : base(validator)
    {
      ImageType = ResourceType.Device.GetImageType();
      Device = device;
      // Device must be assigned first, because ModelId reads from it. A ModelId of 0 leaves
      // DeviceModel null.
      DeviceModel = ModelId != 0 ? Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>()[ModelId] : null;
      ParentViewModel = parentViewModel;
    }

    #endregion Construction and Destruction

    #region Properties

    public string DeviceName
    {
      get
      {
        return Device.Title;
      }
      [UsedImplicitly]
      set
      {
        SetProperty(() => Device.Title, x => Device.Title = x, value);
      }
    }

    public string Vendor
    {
      get
      {
        return DeviceModel == null ? "" : DeviceModel.Vendor;
      }
    }

    public string Model
    {
      get
      {
        return DeviceModel != null ? DeviceModel.Title : "";
      }
    }

    public string ModelDisplayTitle
    {
      get
      {
        return DeviceModel != null ? DeviceModel.GetDisplayTitle() : "";
      }
    }

    public string Host
    {
      get
      {
        return Device.Host;
      }
      [UsedImplicitly]
      set
      {
        SetProperty(() => Device.Host, x => Device.Host = x, value);
      }
    }

    public int Port
    {
      get
      {
        return Device.Port;
      }
      [UsedImplicitly]
      set
      {
        SetProperty(() => Device.Port, x => Device.Port = x, value);
      }
    }

    public string Username
    {
      get
      {
        return Device.Username;
      }
      [UsedImplicitly]
      set
      {
        SetProperty(() => Device.Username, x => Device.Username = x, value);
      }
    }

    public string Password
    { 
      get
      {
        return Device.Password;
      }
      [UsedImplicitly]
      set
      {
        SetProperty(() => Device.Password, x => Device.Password = x, value);
      }
    }

    public DeviceModel DeviceModel { get; private set; }
    [UsedImplicitly]
    public int ModelId
    {
      get
      {
        return Device.ModelId;
      }
      set
      {
        if (Device.ModelId != value)
        {
          // Snapshot of this device's current channels, taken before the model changes.
          List<DeviceChannel> deletedChannels = ParentViewModel.Channels.Where(x => x.ParentId == Device.Id).ToList();
          Device.ModelId = value;
          // ModelId now returns the new value, because Device.ModelId was set on the previous
          // line.
          DeviceModel = value != 0 ? Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>()[ModelId] : null;
          // The model's capabilities become the device's flags, which IsNetworkDevice reads. With
          // no model, the flags are cleared to 0.
          Device.ConfigFlags = DeviceModel != null ? DeviceModel.Capabilities : 0;
          if (DeviceModel != null)
          {
            // Keeps the channels with the lowest indices. For example, 4 channels (indices 0 to 3)
            // and a new ChannelCount of 2 removes indices 2 and 3, and the loop below then adds
            // nothing.
            ParentViewModel.RemoveChannels(deletedChannels.OrderBy(x=>x.Index).Skip(DeviceModel.ChannelCount).ToList());
            // Fills the missing slots from the old count upward. For example, 1 existing channel
            // and a ChannelCount of 3 adds Index 1 and Index 2, titled with the numbers 2 and 3.
            for (int i = deletedChannels.Count; i < DeviceModel.ChannelCount; i++)
            {
              ParentViewModel.AddChannel(new DeviceChannel
              {
                Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                Index = i,
                ParentId = Device.Id,
                Title = CsObjectHelpers.ComposeDeviceChannelTitle(DeviceModel.Title, Device.Title, i + 1, DeviceModel.ChannelCount > 1),
                SourceGuid = Guid.NewGuid()
              });
            }
          }
          else
          {
            // With no model set, the device keeps none of its channels.
            ParentViewModel.RemoveChannels(deletedChannels);
          }
        
          OnPropertyChanged(() => DeviceModel);
          OnPropertyChanged(() => Vendor);
          OnPropertyChanged(() => Model);
        }
      }
    }

    public ImageType ImageType { get; set; }
    public Device Device { get; set; }

    public int ServerId
    {
      get
      {
        return Device.ParentId;
      }
      set
      {
        SetProperty(() => Device.ParentId, x => Device.ParentId = x, value);
      }
    }

    public int ChannelCount
    {
      get
      {
        // Reports the model's declared count, not the number of channels currently in the parent
        // list.
        return DeviceModel == null ? 0 : DeviceModel.ChannelCount;
      }
    }

    public bool IsNetworkDevice
    {
      get
      {
        return Device.ConfigFlags.HasFlag(DeviceModelCapabilities.IsNetworkDevice);
      }
    }
    #endregion Properties
  }
}
