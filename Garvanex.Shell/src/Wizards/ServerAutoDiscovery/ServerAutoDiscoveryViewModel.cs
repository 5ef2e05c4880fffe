/*
 * Drives the server discovery dialog. Starting a scan clears earlier results, starts a network
 * search and a 50 ms timer, and sets IsSearching; cancel, closing the dialog, session disconnect
 * and the 30 second deadline all end in StopScan. Search callbacks and timer ticks are marshalled
 * to the synchronization context captured at construction, where results are grouped into
 * FoundServer rows by server key. Page and grid switches rely on ActiveViewChanged and
 * ActiveGridViewChanged subscribers to supply the view models. OK validates every grid, then saves
 * the selected servers plus one Connection per found endpoint in a single update request, and
 * closes only when that update succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.StreamGroups;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
	public class ServerAutoDiscoveryViewModel : DialogViewModel, IGarvanexNetworkServerSearchHandler
	{
		/// <summary>
		/// OnSearchTimer uses this value both as the 100 percent mark for Progress and as the stop
		/// deadline.
		/// </summary>
		private static readonly TimeSpan SearchTime = TimeSpan.FromMilliseconds(30000.0);

		private readonly BindingList<FoundServer> _foundServers;

		private readonly Dictionary<ServerAutoDiscoveryGridViewType, IValidatableGridViewModel> _gridViewModelMap;

		private readonly Dictionary<ServerAutoDiscoveryViewType, ServerAutoDiscoveryPageViewModel> _viewModelMap;

		private object _activeGridViewModel;

		private IGarvanexNetworkSearch _activeNetworkServerSearch;

		private ServerAutoDiscoveryGridViewType _activeServerAutoDiscoveryGridViewType;

		private ServerAutoDiscoveryPageViewModel _activeServerAutoDiscoveryPageViewModel;

		private ServerAutoDiscoveryViewType _activeServerAutoDiscoveryViewType;

		private string _info;

		private bool _isSearching;

		private int _progress;

		private DateTime _starTime;

		private Timer _stopSearchTimer;

		/// <summary>
		/// Captured from the constructing thread; search callbacks and timer ticks are marshalled
		/// back to it before they touch bound properties.
		/// </summary>
		private readonly SynchronizationContext _synchronizationContext;

		/// <summary>
		/// Taken from the first Connection of the session's server, stays 0 when there is none, and
		/// is copied into every Connection created on OK.
		/// </summary>
		private int _serverNetworkId;

		public ServerAutoDiscoveryResult ServerAutoDiscoveryResult => (ServerAutoDiscoveryResult)base.Result;

		public Dictionary<ServerAutoDiscoveryViewType, ServerAutoDiscoveryPageViewModel> ViewModelMap => _viewModelMap;

		public Dictionary<ServerAutoDiscoveryGridViewType, IValidatableGridViewModel> GridViewModelMap => _gridViewModelMap;

		[UsedImplicitly]
		public ServerAutoDiscoveryViewType ActiveServerAutoDiscoveryViewType
		{
			get
			{
				return _activeServerAutoDiscoveryViewType;
			}
			set
			{
				if (value != _activeServerAutoDiscoveryViewType)
				{
					_activeServerAutoDiscoveryViewType = value;
					OnPropertyChanged(() => ActiveServerAutoDiscoveryViewType);
					// Handlers fill args.ViewModel, so the cast below depends on a subscriber
					// supplying the page view model for this view type.
					ViewChangedEventArgs<ServerAutoDiscoveryViewType> args = new ViewChangedEventArgs<ServerAutoDiscoveryViewType>
					{
						ViewType = _activeServerAutoDiscoveryViewType
					};
					OnActiveViewChanged(args);
					_activeServerAutoDiscoveryPageViewModel = (ServerAutoDiscoveryPageViewModel)args.ViewModel;
					SetActiveGridViewType(_activeServerAutoDiscoveryPageViewModel.ServerAutoDiscoveryGridViewType);
				}
			}
		}

		public BindingList<FoundServer> FoundServers => _foundServers;

		public FoundServersGridViewModel FoundDevicesGridViewModel { get; set; }


		public int Progress
		{
			get
			{
				return _progress;
			}
			private set
			{
				SetProperty(ref _progress, value, "Progress");
			}
		}

		public bool IsSearching
		{
			get
			{
				return _isSearching;
			}
			private set
			{
				// Commands are re-queried only when the value really changes, which toggles start,
				// cancel-scan and OK.
				if (SetProperty(ref _isSearching, value, "IsSearching"))
				{
					NotifyCommands();
				}
			}
		}

		public ICommand StartScanCommand { get; private set; }

		public ICommand CancelScanCommand { get; private set; }

		public ICommand OkCommand { get; private set; }

		public ICommand CancelCommand { get; private set; }


		public string Info
		{
			get
			{
				return _info;
			}
			private set
			{
				SetProperty(ref _info, value, "Info");
			}
		}

		public event EventHandler<ViewChangedEventArgs<ServerAutoDiscoveryViewType>> ActiveViewChanged;

		[Localizable(false)]
		void IGarvanexNetworkServerSearchHandler.OnServerSearchProgress(IGarvanexFoundNetworkServer server)
		{
			// Send runs the update synchronously on the captured context, so FoundServers is
			// modified only there.
			_synchronizationContext.Send(delegate
			{
				// Results are grouped by server key: two results with the same ServerId on
				// different ports give one row with ConnectionsCount 2, titled from the first
				// result's host:port.
				FoundServer foundServer = FoundServers.FirstOrDefault((FoundServer x) => x.Server.Key == server.ServerId);
				if (foundServer == null)
				{
					foundServer = new FoundServer(server.ServerId, $"{server.Host}:{server.Port}", this);
					FoundServers.Add(foundServer);
				}
				foundServer.FoundNetworkServers.Add(server);
			}, null);
		}

		private void ServerAutoDiscoveryViewModel_Cancelled(object sender, ClosedEventArgs e)
		{
			StopScan();
			// The scan is stopped before the outcome is recorded; IsSuccess mirrors whether the
			// dialog was accepted.
			Result.IsSuccess = e.IsAccepted;
		}

		public ServerAutoDiscoveryViewModel()
		{
			_gridViewModelMap = new Dictionary<ServerAutoDiscoveryGridViewType, IValidatableGridViewModel>();
			_viewModelMap = new Dictionary<ServerAutoDiscoveryViewType, ServerAutoDiscoveryPageViewModel>();
			_synchronizationContext = SynchronizationContext.Current;
			Result = new ServerAutoDiscoveryResult();
			Caption = Resources.ServerAutoDiscoveryViewModel_Caption;
			_foundServers = new BindingList<FoundServer>();
			RegisterCommand(OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand));
			RegisterCommand(CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand));
			RegisterCommand(StartScanCommand = new HardCommand(ExecuteStartScanCommand, CanExecuteStartScanCommand));
			RegisterCommand(CancelScanCommand = new HardCommand(ExecuteCancelScanCommand, CanExecuteCancelScanCommand));
			_foundServers.ListChanged += _devices_ListChanged;
			Closed += ServerAutoDiscoveryViewModel_Cancelled;
			// Loads the Connection objects of the server this session uses, so that new
			// connections can reuse its network id.
			ObjectResult objects = Globals.CurrentSession.DataManager.GetObjects(new ObjectRequestEx
			{
				ObjectTypes = { CSObjectTypes.Connection },
				Resources = { (IResource)Globals.CurrentSession.DataReader.GetCachedItem<Resource>(((IResource)Globals.CurrentSession.Server).Id) }
			});
			Connection connection = objects.GetCsObjects<Connection>().FirstOrDefault();
			if (connection != null)
			{
				_serverNetworkId = connection.NetworkId;
			}
		}

		private void SetActiveGridViewType(ServerAutoDiscoveryGridViewType value)
		{
			// The grid is switched and refreshed only when the new page uses a different grid type
			// than the current one.
			if (value != _activeServerAutoDiscoveryGridViewType)
			{
				_activeServerAutoDiscoveryGridViewType = value;
				ViewChangedEventArgs<ServerAutoDiscoveryGridViewType> args = new ViewChangedEventArgs<ServerAutoDiscoveryGridViewType>
				{
					ViewType = _activeServerAutoDiscoveryGridViewType
				};
				OnActiveGridViewChanged(args);
				// A subscriber fills args.ViewModel; the cast below expects a grid view model
				// there.
				_activeGridViewModel = args.ViewModel;
				((IValidatableGridViewModel)_activeGridViewModel).Refresh();
			}
		}

		private void _devices_ListChanged(object sender, ListChangedEventArgs e)
		{
			NotifyCommands();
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
			// OK is enabled only when at least one server was found and no scan is running.
			if (FoundServers.Count > 0)
			{
				return !IsSearching;
			}
			return false;
		}

		private void ExecuteOkCommand()
		{
			// Every grid is validated before any is checked, so the error state is current when
			// the first invalid grid is shown.
			foreach (KeyValuePair<ServerAutoDiscoveryGridViewType, IValidatableGridViewModel> gridViewModel in GridViewModelMap)
			{
				gridViewModel.Value.Validate();
			}
			NotifyCommands();
			foreach (KeyValuePair<ServerAutoDiscoveryGridViewType, IValidatableGridViewModel> gridViewModel in GridViewModelMap)
			{
				if (!gridViewModel.Value.IsValid)
				{
					ServerAutoDiscoveryGridViewType invalidGridViewType = gridViewModel.Key;
					List<ServerAutoDiscoveryPageViewModel> list = ViewModelMap.Values.Where((ServerAutoDiscoveryPageViewModel x) => x.ServerAutoDiscoveryGridViewType == invalidGridViewType).ToList();
					// Among the pages that show the invalid grid, the default one is preferred,
					// else the first; setting the active view type switches to it, which makes its
					// grid _activeGridViewModel for ActivateError.
					ServerAutoDiscoveryPageViewModel viewModel = list.FirstOrDefault((ServerAutoDiscoveryPageViewModel x) => x.IsDefault) ?? list.First();
					ActiveServerAutoDiscoveryViewType = ViewModelMap.First((KeyValuePair<ServerAutoDiscoveryViewType, ServerAutoDiscoveryPageViewModel> x) => x.Value == viewModel).Key;
					((IValidatableGridViewModel)_activeGridViewModel).ActivateError();
					return;
				}
			}
			if (!IsSearching)
			{
				// Reset runs before the result is rebuilt on each OK attempt.
				ServerAutoDiscoveryResult.Reset();
				UpdateRequest updateRequest = new UpdateRequest();
				foreach (FoundServer foundServer in FoundServers)
				{
					UpdateRequestObject serverRequestObject;
					UpdateRequestObject connectionRequestObject;
					// Every row goes into FoundServers, but only selected rows are added to the
					// update request and to Servers.
					ServerAutoDiscoveryResult.FoundServers.Add(foundServer.Server);
					if (foundServer.IsSelected)
					{
						serverRequestObject = foundServer.Server.ToUpdateRequestObject();
						updateRequest.UpdateRequestObjects.Add(serverRequestObject);
						foreach (IGarvanexFoundNetworkServer foundNetworkServer in foundServer.FoundNetworkServers)
						{
							// The found port serves as both the internal and the public port, and
							// both HTTP ports are fixed at 8080; ResourceId links the connection
							// to the server sent in the same request.
							Connection connection = new Connection
							{
								Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
								Address = foundNetworkServer.Host,
								CynotecPort = foundNetworkServer.Port,
								HttpPort = 8080,
								CynotecPortPublic = foundNetworkServer.Port,
								HttpPortPublic = 8080,
								ResourceId = foundServer.Server.Id,
								NetworkId = _serverNetworkId
							};
							connectionRequestObject = connection.ToUpdateRequestObject();
							updateRequest.UpdateRequestObjects.Add(connectionRequestObject);
						}
						ServerAutoDiscoveryResult.Servers.Add(foundServer.Server);
					}
				}
				UpdateResult updateResult = Garvanex.Shell.Views.Common.Utils.UpdateObjects(updateRequest);
				// When the update returns null or a nonzero error code, the dialog stays open.
				if (updateResult != null && updateResult.ErrorCode == 0)
				{
					Close(true);
				}
			}
		}

		public event EventHandler<ViewChangedEventArgs<ServerAutoDiscoveryGridViewType>> ActiveGridViewChanged;

		protected virtual void OnActiveViewChanged(ViewChangedEventArgs<ServerAutoDiscoveryViewType> e)
		{
			this.ActiveViewChanged?.Invoke(this, e);
		}

		protected virtual void OnActiveGridViewChanged(ViewChangedEventArgs<ServerAutoDiscoveryGridViewType> e)
		{
			this.ActiveGridViewChanged?.Invoke(this, e);
		}

		private void ExecuteStartScanCommand()
		{
			// Rows from an earlier scan are discarded before the new search starts.
			FoundServers.Clear();
			Progress = 0;
			// Paired with the unsubscription in StopScan.
			Globals.CurrentSession.Disconnected += CurrentSession_Disconnected;
			_activeNetworkServerSearch = new GarvanexNetworkSearch(Globals.CurrentSession.DataManager.Do((AdminSession x) => x.CreateNetworkServerSearch()));
			if (_activeNetworkServerSearch != null)
			{
				_activeNetworkServerSearch.SetHandler(this);
				_activeNetworkServerSearch.StartSearch();
			}
			_starTime = DateTime.Now;
			// The timer fires at once and then every 50 ms; OnSearchTimer derives progress from
			// elapsed time, not from a tick count.
			_stopSearchTimer = new Timer(OnSearchTimer, null, TimeSpan.FromMilliseconds(0.0), TimeSpan.FromMilliseconds(50.0));
			IsSearching = true;
		}

		private void CurrentSession_Disconnected(object sender, EventArgs e)
		{
			StopScan();
		}

		private void OnSearchTimer(object state)
		{
			// Elapsed time as a percentage of SearchTime, truncated by the int cast: 15000 ms
			// gives 15000 / 30000 * 100 = 50, and 29990 ms gives 99.
			int progress = (int)((DateTime.Now - _starTime).TotalMilliseconds / SearchTime.TotalMilliseconds * 100.0);
			_synchronizationContext.Post(delegate
			{
				Progress = progress;
			}, null);
			// Ticks that run before the posted stop executes can post it again; those extra calls
			// do nothing because IsSearching is already false.
			if (DateTime.Now - _starTime > SearchTime)
			{
				_synchronizationContext.Post(delegate
				{
					StopScan();
				}, null);
			}
		}

		private bool CanExecuteStartScanCommand()
		{
			return !IsSearching;
		}

		private void ExecuteCancelScanCommand()
		{
			StopScan();
		}

		private void StopScan()
		{
			// The IsSearching guard makes every call after the first a no-op, whether it comes
			// from the timer, cancel, close or disconnect.
			if (IsSearching)
			{
				_stopSearchTimer.Dispose();
				Globals.CurrentSession.Disconnected -= CurrentSession_Disconnected;
				// Each cleanup step has its own try block, so an exception in one still lets the
				// later steps run and the reference be cleared.
				try
				{
					_activeNetworkServerSearch.StopSearch();
				}
				catch (Exception)
				{
				}
				try
				{
					_activeNetworkServerSearch.SetHandler(null);
				}
				catch (Exception)
				{
				}
				try
				{
					_activeNetworkServerSearch.Dispose();
				}
				catch (Exception)
				{
				}
				_activeNetworkServerSearch = null;
				// The count in the message is the number of distinct servers, not endpoints.
				Info = string.Format(Resources.ServerAutoDiscoveryViewModel_StopScan_Message_Format, FoundServers.Count);
				IsSearching = false;
			}
		}

		private bool CanExecuteCancelScanCommand()
		{
			return IsSearching;
		}
	}
}
