/*
 * Runs a device auto-discovery dialog. It starts a network search on a chosen server, shows the
 * devices and channels it finds in grids, and saves the selected ones back as merge requests.
 * ExecuteStartScanCommand opens a connection and starts a NetworkDevicesSearch with this object as
 * its handler. OnProgress and OnComplete add the found devices to _devices on the captured
 * SynchronizationContext, and _channels follows _devices as an aggregate of their channels.
 * StopScan ends every scan path and is guarded by IsSearching. Switching pages and grids depends
 * on subscribers to ActiveViewChanged and ActiveGridViewChanged filling in the view model on the
 * event args.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using static Garvanex.Infrastructure.Utililities.CollectionHelpers;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices;
using Garvanex.Views;
using Garvanex.Views.Grids;
using CentralServer;

using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery
{
	public class DeviceAutoDiscoveryViewModel
		: DialogViewModel, INetworkDevicesSearchHandler
	{
		#region Private

		/// <summary>
		/// Built in the constructor as an AggregatedUiBindingList over _devices that selects each
		/// item's Channels, so it is not filled directly.
		/// </summary>
		private readonly UiBindingList<ChannelsGridItem> _channels;
		private readonly UiBindingList<DeviceGridItem> _devices;
		private readonly FindDevicesViewModel _findDevicesViewModel;
		/// <summary>
		/// Validated together in ExecuteOkCommand, where the first invalid entry picks which page
		/// to show.
		/// </summary>
		private readonly Dictionary<DeviceAutoDiscoveryGridViewType, IValidatableGridViewModel> _gridViewModelMap =
			new Dictionary<DeviceAutoDiscoveryGridViewType, IValidatableGridViewModel>();

		private readonly Dictionary<DeviceAutoDiscoveryViewType, DeviceAutoDiscoveryPageViewModel> _viewModelMap
			= new Dictionary<DeviceAutoDiscoveryViewType, DeviceAutoDiscoveryPageViewModel>();

		private object _activeGridViewModel;
		private DeviceAutoDiscoveryGridViewType _activeGridViewType;
		private NetworkDevicesSearch _activeNetworkDevicesSearch;
		private DeviceAutoDiscoveryPageViewModel _activePageViewModel;
		private DeviceAutoDiscoveryViewType _activeViewType;
		private string _info;
		private bool _isSearching;
		private int _progress;
		/// <summary>
		/// Captured when the constructor runs, so the search callbacks in OnProgress and OnComplete
		/// are marshalled back to the thread that built the view model.
		/// </summary>
		private SynchronizationContext _synchronizationContext = SynchronizationContext.Current;

		[UsedImplicitly]
		public DeviceAutoDiscoveryViewType ActiveViewType
		{
			get { return _activeViewType; }
			set
			{
				if (value == _activeViewType) return;

				_activeViewType = value;
				OnPropertyChanged(() => ActiveViewType);

				// A subscriber to ActiveViewChanged must set ViewModel on these args, because the
				// result is cast and dereferenced two lines below.
				var eventArgs = new ViewChangedEventArgs<DeviceAutoDiscoveryViewType> { ViewType = _activeViewType };
				OnActiveViewChanged(eventArgs);
				_activePageViewModel = (DeviceAutoDiscoveryPageViewModel)eventArgs.ViewModel;
				// Changing the page can also change the grid, which in turn raises
				// ActiveGridViewChanged and refreshes the new grid.
				SetActiveGridViewType(_activePageViewModel.MultipleDeviceGridViewType);
			}
		}

		#endregion Private

		#region Public
		public IList<Device> Devices { get; set; }
		public DeviceAutoDiscoveryResult DeviceAutoDiscoveryResult
		{
			get { return (DeviceAutoDiscoveryResult)Result; }
		}

		public Dictionary<DeviceAutoDiscoveryViewType, DeviceAutoDiscoveryPageViewModel> ViewModelMap
		{
			get { return _viewModelMap; }
		}

		public Dictionary<DeviceAutoDiscoveryGridViewType, IValidatableGridViewModel> GridViewModelMap
		{
			get { return _gridViewModelMap; }
		}

		public BindingList<DeviceGridItem> FoundDevices
		{
			get { return _devices; }
		}

		public BindingList<ChannelsGridItem> FoundChannels
		{
			get { return _channels; }
		}

		public FoundDevicesGridViewModel FoundDevicesGridViewModel { get; set; }

		public ChannelsGridViewModel ChannelsGridViewModel { get; set; }
		public int Progress
		{
			get { return _progress; }
			private set { SetProperty(ref _progress, value, "Progress"); }
		}

		public bool IsSearching
		{
			get { return _isSearching; }
			private set
			{
				// Commands are re-queried only when the value actually changes, so OK, Start scan
				// and Cancel scan follow the search state.
				if (SetProperty(ref _isSearching, value, "IsSearching"))
					this.NotifyCommands();
			}
		}

		public ICommand OkCommand { get; private set; }

		public ICommand CancelCommand { get; private set; }
		public ICommand StartScanCommand { get; private set; }
		public GarvanexConnection ActiveConnection { get; private set; }
		public IResource Server { get; private set; }

		public ICommand CancelScanCommand { get; private set; }

		public string Info
		{
			get { return _info; }
			private set { SetProperty(ref _info, value, "Info"); }
		}
		#endregion Public
		/// <summary>
		/// Holds copies of the cached Device and DeviceChannel entities, with indices built on
		/// them, and is replaced every time RefreshPersistedData runs.
		/// </summary>
		public EntitySet PersistedSet;
		public readonly EntitySet LocalSet;
		public ResourceUniqueStringsManager ResourceUniqueStringsManager = new ResourceUniqueStringsManager { ResourceTitleUniquenssStrategy = new ResourceNamingStrategy() };
		public DeviceAutoDiscoveryViewModel()
		{
			Result = new DeviceAutoDiscoveryResult();

			Caption = Resources.DeviceAutoDiscoveryViewModel_Caption;

			_devices = new UiBindingList<DeviceGridItem>();
			// Any add or remove in _devices shows up in _channels, so both ListChanged handlers
			// below fire and UpdateState runs for either one.
			_channels = new AggregatedUiBindingList<DeviceGridItem, ChannelsGridItem>(_devices, x => x.Channels);

			RefreshPersistedData();

			RegisterCommand(
				OkCommand = new HardCommand(
							ExecuteOkCommand,
							CanExecuteOkCommand));
			RegisterCommand(
				CancelCommand = new HardCommand(
							ExecuteCancelCommand,
							CanExecuteCancelCommand));
			RegisterCommand(
				StartScanCommand = new HardCommand(
							ExecuteStartScanCommand,
							CanExecuteStartScanCommand));
			RegisterCommand(
				CancelScanCommand = new HardCommand(
							ExecuteCancelScanCommand,
							CanExecuteCancelScanCommand));

			_findDevicesViewModel = new FindDevicesViewModel();

			_devices.ListChanged += _devices_ListChanged;
			_channels.ListChanged += _channels_ListChanged;
			Closing += DeviceAutoDiscoveryViewModel_Closing;

			// LocalSet starts empty for Device and DeviceChannel, and its indices are built before
			// the synchronization managers below are attached.
			LocalSet = ServerModelHelpers.CreateEntitySet(CSObjectTypes.Device, CSObjectTypes.DeviceChannel);
			foreach(var entityMap in LocalSet.Values)
			{
				entityMap.CreateIndices();
			}

			// Connects _devices and _channels to the LocalSet maps for Device and DeviceChannel by
			// the given selectors, and the instances are not stored here.
			new BindingListToMapSynchronoizationManager<DeviceGridItem, Device>(
				_devices,
				LocalSet.GetEntityMap<Device>(),
				x => x.Device);
			new BindingListToMapSynchronoizationManager<ChannelsGridItem, DeviceChannel>(
				_channels,
				LocalSet.GetEntityMap<DeviceChannel>(),
				x => x.DeviceChannel);

		}

		/// <summary>
		/// Refreshes the session cache for the listed object types, then copies only Device and
		/// DeviceChannel into PersistedSet. It runs once in the constructor and again at every scan
		/// start.
		/// </summary>
		private void RefreshPersistedData()
		{
			Globals.CurrentSession.DataReader.Refresh(new List<CSObjectTypes>()
															{
																CSObjectTypes.ChannelSetting,
																CSObjectTypes.Device,
																CSObjectTypes.DeviceChannel,
																CSObjectTypes.GeoLocation,
																CSObjectTypes.MotionSensorSettings,
																CSObjectTypes.Position,
																CSObjectTypes.RecordingConfig
															});

			PersistedSet = Globals.CurrentSession.DataReader.
					CopyFromCache(CSObjectTypes.Device, CSObjectTypes.DeviceChannel);

			foreach (var entityMap in PersistedSet.Values)
			{
				entityMap.CreateIndices();
			}
		}

		public event EventHandler<ViewChangedEventArgs<DeviceAutoDiscoveryViewType>> ActiveViewChanged;
		public event EventHandler<ViewChangedEventArgs<DeviceAutoDiscoveryGridViewType>> ActiveGridViewChanged;

		protected virtual void OnActiveViewChanged(ViewChangedEventArgs<DeviceAutoDiscoveryViewType> e)
		{
			if (ActiveViewChanged != null) ActiveViewChanged(this, e);
		}

		protected virtual void OnActiveGridViewChanged(ViewChangedEventArgs<DeviceAutoDiscoveryGridViewType> e)
		{
			if (ActiveGridViewChanged != null) ActiveGridViewChanged(this, e);
		}

		public void OnProgress(int percent, List<NetworkDevicesSearchDevice> list)
		{
			// The search calls this from its own side, so list processing and the Progress update
			// run on the captured context. Any exception ends the scan as cancelled.
			Infrastructure.Bindings.Helpers.Send(_synchronizationContext, () =>
			 {
				 try
				 {
					 ProcessFoundDevices(list);
					 Progress = percent;
				 }
				 catch (Exception)
				 {
					 StopScan(false);
				 }
			 });
		}

		public void OnComplete(int errorCode, List<NetworkDevicesSearchDevice> list)
		{
			// The final batch is added before StopScan(true), so the success message counts the
			// devices from this last list too.
			Infrastructure.Bindings.Helpers.Send(_synchronizationContext, () =>
			 {
				 try
				 {
					 ProcessFoundDevices(list);
					 StopScan(true);
				 }
				 catch (Exception)
				 {
					 StopScan(false);
				 }
			 });
		}

		#region Event handlers

		private void DeviceAutoDiscoveryViewModel_Closing(object sender, ClosingEventArgs e)
		{
			// Closing while a search runs stops it, and the message reports success if the close
			// was accepted. When no search is running, StopScan does nothing.
			StopScan(e.IsAccepted);
		}

		private void SetActiveGridViewType(DeviceAutoDiscoveryGridViewType value)
		{
			// Setting the same grid type again does not raise the event or refresh the grid.
			if (value == _activeGridViewType) return;
			_activeGridViewType = value;

			var eventArgs = new ViewChangedEventArgs<DeviceAutoDiscoveryGridViewType> { ViewType = _activeGridViewType };
			OnActiveGridViewChanged(eventArgs);

			// A subscriber must set ViewModel to an IValidatableGridViewModel, because it is cast
			// and refreshed straight away.
			_activeGridViewModel = eventArgs.ViewModel;
			((IValidatableGridViewModel)_activeGridViewModel).Refresh();
		}

		private void _channels_ListChanged(object sender, ListChangedEventArgs e)
		{
			UpdateState();
		}

		private void _devices_ListChanged(object sender, ListChangedEventArgs e)
		{
			UpdateState();
		}

		private bool CanExecuteCancelCommand()
		{
			return true;
		}

		private void ExecuteCancelCommand()
		{
			Close(false);
		}

		private bool CanExecuteOkCommand()
		{
			// OK needs at least one found device and no search in progress; IsSearching changes
			// re-query this through NotifyCommands.
			return _devices.Count > 0 && !IsSearching;
		}

		private void ExecuteOkCommand()
		{
			// Every grid is validated first, so IsValid is current for the lookup below.
			foreach (var gridViewModelPair in GridViewModelMap)
			{
				gridViewModelPair.Value.Validate();
			}

			UpdateState();

			// When all grids are valid, FirstOrDefault returns the default pair with a null value,
			// and the comparison below tells that case apart.
			var invalidGrid = GridViewModelMap.FirstOrDefault(gridViewModel => !gridViewModel.Value.IsValid);

			if (!invalidGrid.Equals(new KeyValuePair<DeviceAutoDiscoveryGridViewType, IValidatableGridViewModel>()))
			{
				// Among the pages that use the invalid grid, one marked IsDefault is preferred;
				// otherwise the first is taken.
				var viewModels = ViewModelMap.Values.Where(x => x.MultipleDeviceGridViewType == invalidGrid.Key).ToList();
				var viewModel = viewModels.FirstOrDefault(x => x.IsDefault) ?? viewModels.First();
				// Setting ActiveViewType switches to that page and its grid, so ActivateError then
				// acts on the grid that failed validation.
				ActiveViewType = ViewModelMap.First(x => x.Value == viewModel).Key;
				((IValidatableGridViewModel)_activeGridViewModel).ActivateError();
				return;
			}

			//Can not save when searching
			if (IsSearching)
				return;

			// Only selected channels of selected devices count here, even though every channel of
			// every device was validated.
			var results = _devices
				.Where(x => x.IsSelected)
				.SelectMany(x => x.Channels)
				.Where(x => x.IsSelected).ToList();

			int total = results.Count;
			// The prompt appears only when every selected channel uses continuous recording. For
			// example, 3 of 3 prompts with 3, 2 of 3 does not prompt, and 0 selected channels also
			// prompts, because 0 equals 0.
			int count = results.Count(x => x.RecordingConfigId == SystemId.RecordingConfigContinuousRecording);

			//prompt user to confirm recording setting
			if (total == count)
			{
				if (DialogUtils.ShowConfirmation(
						string.Format(
							Resources.DeviceAutoDiscoveryViewModel_RecordingDialog_Question,
							count),
						Resources.DeviceAutoDiscoveryViewModel_RecordingDialog_Info,
						Resources.Dialog_Caption_Warning,
						MessageBoxIcon.Question)
					!= DialogResult.Yes)
				{
					return;
				}
			}

			var deviceChannels = results.Select(x => x.DeviceChannel).ToList();

			// ToDictionary needs distinct Device Ids among the found devices. A false result
			// leaves the dialog open with nothing saved.
			if (!Utils.CheckMotionDetection(
				deviceChannels,
				_devices.Select(x => x.Device).ToDictionary(x => x.Id),
				true,
				false))
				return;

			// The counters are cleared before counting, so pressing OK more than once does not add
			// up.
			DeviceAutoDiscoveryResult.Reset();

			var request = new UpdateRequest();

			// A device is merged only if it is selected and has at least one selected channel. For
			// example, a selected device whose channels are all unselected adds no requests and no
			// counts.
			foreach (var device in _devices.Where(x => x.IsSelected && x.Channels.Any(c => c.IsSelected)))
			{
				var deviceRequest = new UpdateRequestObject(RequestOperationType.Merge, device.Device);
				request.UpdateRequestObjects.Add(deviceRequest);
				DeviceAutoDiscoveryResult.DevicesCount++;

				foreach (var channel in device.Channels.Where(x => x.IsSelected))
				{
					var channelRequest = new UpdateRequestObject(RequestOperationType.Merge, channel.DeviceChannel);
					request.UpdateRequestObjects.Add(channelRequest);
					DeviceAutoDiscoveryResult.ChannelCount++;
				}
			}

			// With a null response or a non-zero ErrorCode the dialog stays open, and the counters
			// keep the values counted above.
			var response = Utils.UpdateObjects(request);
			if (response == null)
				return;
			if (response.ErrorCode != 0)
				return;

			Close(true);
		}

		#endregion Event handlers

		private void ExecuteStartScanCommand()
		{
			// The previous search settings result is reset before the settings dialog opens again.
			_findDevicesViewModel.Result.Reset();

			RefreshPersistedData();

			var result = DialogUtils.ShowDialogView(
				new ViewWrapper()
					{
						View = new Pages.FindDevices.FindDevicesView(_findDevicesViewModel),
                        Caption = Resources.DeviceAutoDiscoveryViewModel_StartScan_Caption,
						ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Design
					});

			// Declining the settings dialog leaves the earlier results and state as they were.
			if (result)
			{
				FoundDevices.Clear();
				Progress = 0;

				// Set before any step that can throw, because StopScan only tears down when
				// IsSearching is true, and the catch below depends on that.
				IsSearching = true;

				try
				{
					// Devices is a snapshot of the cached devices taken when the scan starts.
					Devices = Globals.CurrentSession.DataReader.GetCachedData<Device>().Values.ToList();
					ActiveConnection = Globals.OpenConnection(_findDevicesViewModel.ServerId);
					ActiveConnection.StateChanged += ActiveConnection_StateChanged;
					Server = _findDevicesViewModel.Server;

					var request = _findDevicesViewModel.GetNetworkDevicesSearchRequest();
					var garvanexDataManager = ActiveConnection.DataManager;
					_activeNetworkDevicesSearch = garvanexDataManager.Do(x => x.CreateNetworkDevicesSearch());
					// The handler is attached before StartSearch, so callbacks from the start of
					// the search reach OnProgress and OnComplete.
					_activeNetworkDevicesSearch.SetHandler(this);
					_activeNetworkDevicesSearch.StartSearch(request);
				}
				catch (Exception)
				{
					StopScan(false);
				}
			}
		}

		private void ActiveConnection_StateChanged(object sender, EventArgs e)
		{
			// Losing the connection during a search ends it as cancelled; state changes after the
			// search has stopped are ignored.
			if (!ActiveConnection.IsConnected &&
				IsSearching)
			{
				StopScan(false);
			}
		}

		private bool CanExecuteStartScanCommand()
		{
			return !IsSearching;
		}

		private void ExecuteCancelScanCommand()
		{
			StopScan(false);
		}

		private void StopScan(bool success)
		{
			// Because of this guard, repeated calls from cancel, close, connection loss or
			// completion tear down only once.
			if (IsSearching)
			{
				if (_activeNetworkDevicesSearch != null)
				{
					try
					{
						// The handler is removed first so no more callbacks arrive during
						// teardown. Each step catches its own exceptions so the later steps still
						// run.
						_activeNetworkDevicesSearch.SetHandler(null);
					}
					catch (Exception) { }

					try
					{
						_activeNetworkDevicesSearch.StopSearch();
					}
					catch (Exception) { }

					try
					{
						_activeNetworkDevicesSearch.Dispose();
					}
					catch (Exception) { }

					_activeNetworkDevicesSearch = null;
				}

				if (ActiveConnection != null)
				{
					ActiveConnection.StateChanged -= ActiveConnection_StateChanged;

					// The connection is disconnected and disposed only when this was its last
					// reference; otherwise only this view model's subscription and reference are
					// dropped.
					if (GarvanexConnection.RefCounter.RemoveReference(ActiveConnection) == 0)
					{
						ActiveConnection.Disconnect();
						ActiveConnection.Dispose();
					}
					ActiveConnection = null;
				}

				// The reported count leaves out rows marked as duplicates. A scan whose
				// connection could not be opened ends here too.
				Info = success ?
					string.Format(
					Resources.DeviceAutoDiscoveryViewModel_StopScan_Success,
					FoundDevices.Count(x => !x.IsDuplicate)) :
					string.Format(
					Resources.DeviceAutoDiscoveryViewModel_StopScan_Cancelled,
					FoundDevices.Count(x => !x.IsDuplicate));
				// Cleared last, which re-queries the commands and re-enables OK and Start scan.
				IsSearching = false;
			}
		}

		private bool CanExecuteCancelScanCommand()
		{
			return IsSearching;
		}

		/// <summary>
		/// Each reported device becomes a grid item tagged with the scanned server's id. Each add
		/// raises ListChanged, which calls UpdateState and, through the aggregate, updates
		/// _channels.
		/// </summary>
		private void ProcessFoundDevices(List<NetworkDevicesSearchDevice> list)
		{
			foreach (var newDevice in list)
			{
				var deviceGridItem = new DeviceGridItem(newDevice, this)
				{
					ServerId = _findDevicesViewModel.ServerId
				};
				FoundDevices.Add(deviceGridItem);
			}
		}
	}
}
