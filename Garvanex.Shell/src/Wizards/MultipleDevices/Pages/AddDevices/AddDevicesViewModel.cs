/*
 * Lists the device models the user may add and creates devices with their channels in the parent
 * multiple-device wizard. The constructor fills the list from the session's cached models and
 * registers an add command that takes an integer amount. Selecting a model or editing the name
 * re-notifies that command. Running it builds the requested number of devices, each with a title
 * made unique by raising a counter until no match exists in the parent's local or persisted sets,
 * plus one channel per model channel, all added through the parent view model.
 */
using System.ComponentModel;
using Garvanex.Data;
using System.Linq;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell.Helpers;
using CentralServer;
using System;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.Add_Channels;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.Start;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.AddDevices {
    public class AddDevicesViewModel : MultipleDevicesPageViewModel {
        private readonly UiBindingList<DeviceModel> _models;
        private readonly MultipleDeviceViewModel _parentViewModel;
        private string _modelName;
        private DeviceModel _selectedModel;

        public AddDevicesViewModel(MultipleDeviceViewModel parentViewModel)
        {
            _models = new UiBindingList<DeviceModel>();
            _parentViewModel = parentViewModel;
            var sessionModels = Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>();
            // Models with the Printer flag, the ContactCloser flag or both are left out of the
            // list.
            _models.Reset(sessionModels.Values.Where(x => !x.Capabilities.HasAnyFlag(DeviceModelCapabilities.Printer | DeviceModelCapabilities.ContactCloser)));

            var hardCommand = new HardCommand<int>(ExecuteAddCommand, CanExecuteAddCommand);
            AddCommand = hardCommand;
            RegisterCommand(hardCommand);
        }

        public override MultipleDeviceGridViewType MultipleDeviceGridViewType {
            get { return MultipleDeviceGridViewType.Device; }
        }

        public DeviceModel SelectedModel {
            get { return _selectedModel; }
            set {
                // The body runs only on an actual change. Picking a model copies its Title into
                // ModelName, while clearing the selection keeps the last name.
                if (SetProperty(ref _selectedModel, value, "SelectedModel")) {
                    if (value != null) {
                        ModelName = value.Title;
                    }

                    NotifyCommands();
                }
            }
        }

        public BindingList<DeviceModel> Models {
            get { return _models; }
        }

        public string ModelName {
            get { return _modelName; }
            [UsedImplicitly]
            set {
                if (SetProperty(ref _modelName, value, "ModelName")) {
                    NotifyCommands();
                }
            }
        }

        public ICommand AddCommand {
            get; private set;
        }

        private bool CanExecuteAddCommand(int amount) {
            // For example, with a model selected and a name of only spaces this returns false, and
            // a valid name with amount 0 also returns false.
            return SelectedModel != null && !string.IsNullOrWhiteSpace(ModelName) && amount > 0;
        }

        private void ExecuteAddCommand(int amount)
        {
            // List-change notifications on the parent's device and channel lists stay suspended
            // for the whole batch. They resume when the usings dispose, with the device list first
            // and the channel list last.
            using (_parentViewModel.Channels.SuspendListChangedEvents(true))
            using (_parentViewModel.Devices.SuspendListChangedEvents(true))
            { 
                // The title counter is shared by every device in this run and is never reset, so
                // each device resumes from the last number tried rather than starting again at 1.
                int i = 1;
                for (int modelIndex = 0; modelIndex < amount; modelIndex++)
                {
                    var newDevice = new Device();
                    newDevice.Id = Globals.CurrentSession.ObjectFactory.GetNextId();
                    newDevice.Title = CsObjectHelpers.ComposeDeviceTitle(ModelName, i);
                    newDevice.ModelId = SelectedModel.Id;
                    // The device's configuration flags start as a copy of the model's full
                    // capability set.
                    newDevice.ConfigFlags = SelectedModel.Capabilities;
                    newDevice.ParentId = Globals.CurrentSession.Server.Id;

                    Device setDevice = newDevice;
                    // Tries ModelName with counter i, then i+1, and so on until ValueCount finds
                    // no device with that title in LocalSet or PersistedSet. For example, if the
                    // titles for 1 and 2 are taken, the device gets the title for 3. setDevice is
                    // the same object as newDevice.
                    while (_parentViewModel.ResourceUniqueStringsManager.ValueCount<Device>(_parentViewModel.LocalSet, _parentViewModel.PersistedSet, dres => dres.Title, setDevice.Title) != 0)
                    {
                        i++;
                        setDevice.Title = CsObjectHelpers.ComposeDeviceTitle(ModelName, i);
                    }

                    _parentViewModel.AddDevice(setDevice);

                    // The channel title counter restarts at 1 for each device.
                    var j = 1;
                    // A model with ChannelCount 0 gets no channels. Index always runs
                    // 0..ChannelCount-1, independent of the title counter.
                    for (var channelIndex = 0; channelIndex < SelectedModel.ChannelCount; channelIndex++)
                    {
                        var newChannel = new DeviceChannel();
                        newChannel.Id = Globals.CurrentSession.ObjectFactory.GetNextId();
                        newChannel.Index = channelIndex;
                        newChannel.ParentId = newDevice.Id;
                        // The last argument is true only for multi-channel models here. In the
                        // retry below it also becomes true once j exceeds 1, so a single-channel
                        // model passes true as soon as its first title is taken.
                        newChannel.Title = CsObjectHelpers.ComposeDeviceChannelTitle(SelectedModel.Title, newDevice.Title, j, SelectedModel.ChannelCount > 1);
                        newChannel.SourceGuid = Guid.NewGuid();

                        while (_parentViewModel.ResourceUniqueStringsManager.ValueCount<DeviceChannel>(_parentViewModel.LocalSet, _parentViewModel.PersistedSet, dres => dres.Title, newChannel.Title) != 0)
                        {
                            j++;
                            newChannel.Title = CsObjectHelpers.ComposeDeviceChannelTitle(SelectedModel.Title, newDevice.Title, j, SelectedModel.ChannelCount > 1 || j > 1);
                        }

                        _parentViewModel.AddChannel(newChannel);
                    }
                }
            }
        }
    }
}
