/*
 * Backs a wizard dialog that gathers new devices and their channels in two binding lists, mirrors
 * them into a local entity set, and on OK sends them all to the server as create operations. Page
 * and grid view models are not created here: setting ActiveViewType raises events whose handlers
 * return them through the event args, and the results are cached as the active page and grid.
 * Every change to either list calls UpdateState. OK first validates each grid in GridViewModelMap
 * and switches to the first invalid one instead of saving. RemoveDevices needs
 * DevicesGridViewModel and ChannelsGridViewModel to be assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using static Garvanex.Infrastructure.Utililities.CollectionHelpers;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;
using Garvanex.Views.Grids;
using Properties = Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices
{
  public class MultipleDeviceViewModel : DialogViewModel
  {

    /// <summary>
    /// Holds the entities being created in this dialog; its Device and DeviceChannel maps are kept
    /// in step with _devices and _channels by the synchronization managers built in the
    /// constructor.
    /// </summary>
    public readonly EntitySet LocalSet;
    /// <summary>
    /// Snapshot of stored devices and channels, replaced each time RefreshPersistedData runs.
    /// </summary>
    public EntitySet PersistedSet;
    public ResourceUniqueStringsManager ResourceUniqueStringsManager;

    private readonly UiBindingList<DeviceChannel> _channels;
    private readonly UiBindingList<Device> _devices;

    private readonly Dictionary<MultipleDeviceGridViewType, IValidatableGridViewModel> _gridViewModelMap;
    private readonly Dictionary<MultipleDeviceViewType, MultipleDevicesPageViewModel> _viewModelMap;
    private object _activeGridViewModel;
    private MultipleDeviceGridViewType _activeGridViewType;
    private MultipleDevicesPageViewModel _activePageViewModel;
    private MultipleDeviceViewType _activeViewType;
    /// <summary>
    /// The binding lists must exist before the synchronization managers are built over them.
    /// Indices are created on every LocalSet map before any items are added.
    /// </summary>
    public MultipleDeviceViewModel()
    {
      this.ResourceUniqueStringsManager = new ResourceUniqueStringsManager
      {
        ResourceTitleUniquenssStrategy = new DefaultNameStrategy()
      };
      this._channels = new UiBindingList<DeviceChannel>();
      this._devices = new UiBindingList<Device>();
      this._gridViewModelMap = new Dictionary<MultipleDeviceGridViewType, IValidatableGridViewModel>();
      this._viewModelMap = new Dictionary<MultipleDeviceViewType, MultipleDevicesPageViewModel>();

      this.Caption = Properties.Resources.MultipleDeviceViewModel_Caption;
      this.OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
      this.RegisterCommand(this.OkCommand);
      this.CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
      this.RegisterCommand(this.CancelCommand);

      // Refreshes a wider set of types, such as IO modules and spaces, but reads only devices and
      // channels into PersistedSet.
      this.RefreshPersistedData();
      this.LocalSet = ServerModelHelpers.CreateEntitySet(CSObjectTypes.Device, CSObjectTypes.DeviceChannel);
      foreach (var map in this.LocalSet.Values)
        map.CreateIndices();

      // The identity projection puts each list item into the map unchanged.
      new BindingListToMapSynchronoizationManager<Device, Device>(this._devices, this.LocalSet.GetEntityMap<Device>(), x => x);
      new BindingListToMapSynchronoizationManager<DeviceChannel, DeviceChannel>(this._channels, this.LocalSet.GetEntityMap<DeviceChannel>(), x => x);

      this._devices.ListChanged += this._devices_ListChanged;
      this._channels.ListChanged += this._channels_ListChanged;
    }

    private void RefreshPersistedData()
    {
      Globals.CurrentSession.DataReader.Refresh(new List<CSObjectTypes>
        {
          CSObjectTypes.SharedResource,
          CSObjectTypes.Device,
          CSObjectTypes.DeviceChannel,
          CSObjectTypes.IoModule,
          CSObjectTypes.IoController,
          CSObjectTypes.Space,
          CSObjectTypes.SpaceData
        });

      this.PersistedSet = Globals.CurrentSession.DataReader.GetData(new[] { CSObjectTypes.Device, CSObjectTypes.DeviceChannel });
      foreach (var map in this.PersistedSet.Values)
        map.CreateIndices();
    }

    public ICommand OkCommand { get; private set; }
    public ICommand CancelCommand { get; private set; }

    public Dictionary<MultipleDeviceViewType, MultipleDevicesPageViewModel> ViewModelMap
    {
      get { return this._viewModelMap; }
    }

    public Dictionary<MultipleDeviceGridViewType, IValidatableGridViewModel> GridViewModelMap
    {
      get { return this._gridViewModelMap; }
    }

    [UsedImplicitly]
    public MultipleDeviceViewType ActiveViewType
    {
      get { return this._activeViewType; }
      set
      {
        // Assigning the current value returns early, so no events fire and the active page is not
        // resolved again.
        if (value == this._activeViewType)
          return;
        this._activeViewType = value;
        this.OnPropertyChanged(() => this.ActiveViewType);
        var e = new ViewChangedEventArgs<MultipleDeviceViewType>
        {
          ViewType = this._activeViewType
        };
        // A subscriber is expected to put the page view model into e.ViewModel. The cast and the
        // member access below rely on it being a non-null MultipleDevicesPageViewModel.
        this.OnActiveViewChanged(e);
        this._activePageViewModel = (MultipleDevicesPageViewModel) e.ViewModel;

        // Several pages can share one grid type. When the new page uses the same grid type as
        // before, the cached grid is kept and is not refreshed.
        if (this._activePageViewModel.MultipleDeviceGridViewType == this._activeGridViewType)
          return;

        this._activeGridViewType = this._activePageViewModel.MultipleDeviceGridViewType;
        var args = new ViewChangedEventArgs<MultipleDeviceGridViewType>
        {
          ViewType = this._activeGridViewType
        };
        // Resolves the grid the same way as the page, then refreshes it so it shows current data.
        this.OnActiveGridViewChanged(args);
        this._activeGridViewModel = args.ViewModel;
        ((IValidatableGridViewModel) this._activeGridViewModel).Refresh();
      }
    }

    public BindingList<Device> Devices
    {
      get { return this._devices; }
    }

    public BindingList<DeviceChannel> Channels
    {
      get { return this._channels; }
    }

    public DevicesGridViewModel DevicesGridViewModel { get; set; }
    public ChannelsGridViewModel ChannelsGridViewModel { get; set; }

    public void AddDevice(Device device)
    {
      this._devices.Add(device);
    }

    public void AddChannel(DeviceChannel channel)
    {
      this._channels.Add(channel);
    }

    public event EventHandler<ViewChangedEventArgs<MultipleDeviceViewType>> ActiveViewChanged;

    protected virtual void OnActiveViewChanged(ViewChangedEventArgs<MultipleDeviceViewType> e)
    {
      var handler = this.ActiveViewChanged;
      if (handler != null)
        handler(this, e);
    }

    public event EventHandler<ViewChangedEventArgs<MultipleDeviceGridViewType>> ActiveGridViewChanged;

    protected virtual void OnActiveGridViewChanged(ViewChangedEventArgs<MultipleDeviceGridViewType> e)
    {
      var handler = this.ActiveGridViewChanged;
      if (handler != null)
        handler(this, e);
    }

    public void RemoveChannels(IList<DeviceChannel> channels)
    {
      // All removals happen inside one suspension scope on the channel list, which is disposed
      // when the loop ends.
      using (this._channels.SuspendListChangedEvents())
      {
        foreach (var channel in channels)
          this._channels.Remove(channel);
      }
    }

    public void RemoveDevices(IList<Device> devices)
    {
      // Four nested suspension scopes cover both grid item lists and both binding lists. A null
      // grid view model property makes this line throw.
      using (this.ChannelsGridViewModel.Items.SuspendListChangedEvents())
      {
        using (this.DevicesGridViewModel.Items.SuspendListChangedEvents())
        {
          using (this._channels.SuspendListChangedEvents())
          {
            using (this._devices.SuspendListChangedEvents())
            {
              // Channels are matched by ParentId against device Id. Removing a device with Id 5
              // also removes every channel whose ParentId is 5, and channels go before their
              // devices.
              var channels = this._channels.Where(c => devices.Any(d => d.Id == c.ParentId)).ToList();
              this.RemoveChannels(channels);
              foreach (var device in devices)
                this._devices.Remove(device);
            }
          }
        }
      }
    }

    private void _channels_ListChanged(object sender, ListChangedEventArgs e)
    {
      this.UpdateState();
    }

    private void _devices_ListChanged(object sender, ListChangedEventArgs e)
    {
      this.UpdateState();
    }
    private bool CanExecuteCancelCommand()
    {
      return true;
    }
    private void ExecuteCancelCommand()
    {
      // Cancel is always enabled and closes the dialog with a false result.
      this.Close(false);
    }

    private bool CanExecuteOkCommand()
    {
      // At least one device is needed to enable OK; channels alone do not count.
      return this._devices.Count > 0;
    }
    private void ExecuteOkCommand()
    {
      // Every grid is validated before UpdateState runs, so the state reflects the new validation
      // results.
      foreach (var model in this.GridViewModelMap)
        model.Value.Validate();

      this.UpdateState();

      foreach (var model in this.GridViewModelMap)
        if (!model.Value.IsValid)
        {
          // For the first invalid grid in dictionary enumeration order, the page marked IsDefault
          // among the pages using that grid is chosen, or else the first such page. First throws
          // if no page uses that grid.
          var pages = from x in this.ViewModelMap.Values
                      where x.MultipleDeviceGridViewType == model.Key
                      select x;
          var viewModel = pages.FirstOrDefault(x => x.IsDefault) ?? pages.First();
          // Setting ActiveViewType resolves _activeGridViewModel through the events. If the
          // current page already used this grid type, the grid cached earlier stays active and
          // shows the error.
          this.ActiveViewType = this.ViewModelMap.First(x => x.Value == viewModel).Key;
          ((IValidatableGridViewModel) this._activeGridViewModel).ActivateError();
          return;
        }

      // Builds one request that holds a Create operation for every device, followed by one for
      // every channel.
      var request = new UpdateRequest();
      foreach (var device in this._devices)
      {
        var requestObject = new UpdateRequestObject(RequestOperationType.Create, device);
        request.UpdateRequestObjects.Add(requestObject);
      }
      foreach (var channel in this._channels)
      {
        var requestObject = new UpdateRequestObject(RequestOperationType.Create, channel);
        request.UpdateRequestObjects.Add(requestObject);
      }
      var updateResult = Garvanex.Shell.Views.Common.Utils.UpdateObjects(request);
      // A null result or a nonzero ErrorCode leaves the dialog open. It closes with a true result
      // only on success.
      if (updateResult == null || updateResult.ErrorCode != 0)
        return;

      this.Close(true);
    }
  }

}
