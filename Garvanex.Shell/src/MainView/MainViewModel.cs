/*
 * Builds and drives the administration console's main window state: a navigation bar of category
 * groups and view items, the active table view, back/forward history, a breadcrumb path and the
 * menu commands. The constructor registers every group and item, wires commands and session
 * events, and then computes which entries the current session, organization mode and licensed
 * features allow. Table view models are supplied later through RegisterTableModel; every view
 * switch then passes through ChangeView, which swaps the active model, rebuilds the path and
 * updates command state. Session data changes, refresh requests and connection events feed back
 * into visibility, the active view and the history.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.NavBar;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Maps;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration;
using Garvanex.Shell.Views.MainView.Settings;
using Garvanex.Shell.Views.MainView.SystemUpgrade;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.MainView
{
	/// <summary>
	/// The view model for the main view.
	/// </summary>
	public class MainViewModel : CommandViewModel, IDisposable
	{
		/// <summary>
		/// Event source kept so UnsubscribeEvents detaches from the same instance it attached to,
		/// even if the global reference changes later.
		/// </summary>
		private Events _events;
		/// <summary>
		/// Session whose DataChanged and Connected events are handled; kept for the same reason as
		/// _events and cleared on unsubscribe.
		/// </summary>
		private Session _session;

		/// <summary>
		/// Last computed display name, returned by UserDisplayName while the current user is
		/// missing from the resource cache.
		/// </summary>
		private string _userDisplayName;

		/// <summary>
		/// Entries to return to with the back command; filled by UpdateNavigationHistory and
		/// consumed by ExecuteGoBackCommand.
		/// </summary>
		private readonly NavigationHistory<MainViewNavigationInfo> _backHistory = new NavigationHistory<MainViewNavigationInfo>();
		/// <summary>
		/// Entries to return to with the forward command; cleared whenever a new navigation
		/// happens.
		/// </summary>
		private readonly NavigationHistory<MainViewNavigationInfo> _forwardHistory = new NavigationHistory<MainViewNavigationInfo>();
		/// <summary>
		/// Navigation groups keyed by category; the constructor adds exactly four, and
		/// UpdateVisibility and UpdateCategory change them in place.
		/// </summary>
		private readonly IDictionary<CategoryType, NavBarGroupViewModel> _groups = new Dictionary<CategoryType, NavBarGroupViewModel>();
		/// <summary>
		/// Navigation items keyed by view type. GetValidViewType relies on the order in which this
		/// dictionary enumerates its keys when it looks for a visible neighbour.
		/// </summary>
		private readonly IDictionary<ViewType, NavBarItemViewModel> _items = new Dictionary<ViewType, NavBarItemViewModel>();
		/// <summary>
		/// Breadcrumb segments shown for the active view; BuildPath replaces them after each view
		/// change.
		/// </summary>
		private readonly UiBindingList<string> _path = new UiBindingList<string>();

		/// <summary>
		/// Table model currently shown; null when no model is registered for the active view type,
		/// which disables the refresh command.
		/// </summary>
		private ITableViewModel _activeViewModel;
		/// <summary>
		/// Starts at ViewType.None with an empty path, so UpdateNavigationHistory does not record
		/// this initial state in the history.
		/// </summary>
		private MainViewNavigationInfo _activeViewNavigationInfo = new MainViewNavigationInfo(ViewType.None, new TableViewContext(new List<string>()));
		/// <summary>
		/// Kept across view switches so each newly activated model gets the same search string.
		/// </summary>
		private string _searchString;

		/// <summary>
		/// Groups allowed in organization mode; UpdateVisibility hides any other group when the
		/// session is in that mode.
		/// </summary>
		private readonly IList<CategoryType> _visibleOrganizationalGroups = new List<CategoryType>
		                                                                    {
		                                                                    	CategoryType.Configuration,
		                                                                    	CategoryType.Monitoring,
		                                                                    	CategoryType.Audit
		                                                                    };

		/// <summary>
		/// Items allowed in organization mode; this filter is applied after the recording-server
		/// filter, so an item must pass both.
		/// </summary>
		private readonly IList<ViewType> _visibleOrganizationalItems = new List<ViewType>
		                                                               {
		                                                               	ViewType.Users,
		                                                               	ViewType.Channels,
		                                                               	ViewType.MonitorUserSessions,
		                                                               	ViewType.AuditJournalUsers
		                                                               };

		/// <summary>
		/// Groups allowed when the session is not connected to a central server.
		/// </summary>
		private readonly IList<CategoryType> _visibleRecordingServerGroups = new List<CategoryType>
		                                                                     {
		                                                                     	CategoryType.Monitoring,
		                                                                     	CategoryType.Audit
		                                                                     };

		/// <summary>
		/// Items allowed when the session is not connected to a central server; all other items are
		/// hidden there before feature checks run.
		/// </summary>
		private readonly IList<ViewType> _visibleRecordingServerItems = new List<ViewType>
		                                                                {
		                                                                	ViewType.MonitorServers,
		                                                                	ViewType.MonitorDevices,
		                                                                	ViewType.MonitorChannels,
		                                                                	ViewType.MonitorTracks,
		                                                                	ViewType.MonitorArchiveStats,
		                                                                	ViewType.MonitorStorages,
		                                                                	ViewType.MonitorUserSessions,
		                                                                	ViewType.AuditJournalServers,
		                                                                	ViewType.AuditJournalUsers
		                                                                };

		/// <summary>
		/// True only while ChangeView runs, so ActiveNavigationViewType's setter ignores values
		/// echoed back by bindings during the property-change notifications.
		/// </summary>
		private bool _changing;
		/// <summary>
		/// Table models by view type; a key may map to null. ChangeView and RefreshMonitoring index
		/// this directly, so a view type must be registered through RegisterTableModel before
		/// either uses it.
		/// </summary>
		private IDictionary<ViewType, ITableViewModel> _viewModels = new Dictionary<ViewType, ITableViewModel>();
		/// <summary>
		/// Makes Dispose run its unsubscribe step at most once.
		/// </summary>
		private bool _isDisposed;
		/// <summary>
		/// Stays null unless the configured manual path names an existing file, which keeps
		/// ShowUserManualCommand disabled.
		/// </summary>
		private readonly string _userManualFileName;

		/// <summary>
		/// Initializes a new instance of the <see cref="MainViewModel"/> class.
		/// </summary>
		public MainViewModel()
		{
			// Groups are created first because each item below is attached to one of them.
			_groups[CategoryType.Configuration] = CreateNavBarGroupViewModel(CategoryType.Configuration);
			_groups[CategoryType.EventsActions] = CreateNavBarGroupViewModel(CategoryType.EventsActions);
			_groups[CategoryType.Monitoring] = CreateNavBarGroupViewModel(CategoryType.Monitoring);
			_groups[CategoryType.Audit] = CreateNavBarGroupViewModel(CategoryType.Audit);

			_items[ViewType.Organizations] = CreateNavBarItemViewModel(ViewType.Organizations, _groups[CategoryType.Configuration]);
			_items[ViewType.Networks] = CreateNavBarItemViewModel(ViewType.Networks, _groups[CategoryType.Configuration]);
			_items[ViewType.Servers] = CreateNavBarItemViewModel(ViewType.Servers, _groups[CategoryType.Configuration]);
			// Created hidden and disabled; UpdateVisibility also keeps this item hidden every time
			// it runs.
			_items[ViewType.Servers2] = CreateNavBarItemViewModel(ViewType.Servers2, _groups[CategoryType.Configuration], false, false);
			_items[ViewType.ExternalServices] = CreateNavBarItemViewModel(ViewType.ExternalServices, _groups[CategoryType.Configuration]);
			_items[ViewType.FailoverClusters] = CreateNavBarItemViewModel(ViewType.FailoverClusters, _groups[CategoryType.Configuration]);
			_items[ViewType.Users] = CreateNavBarItemViewModel(ViewType.Users, _groups[CategoryType.Configuration]);
			_items[ViewType.Devices] = CreateNavBarItemViewModel(ViewType.Devices, _groups[CategoryType.Configuration]);
			_items[ViewType.Channels] = CreateNavBarItemViewModel(ViewType.Channels, _groups[CategoryType.Configuration]);
			_items[ViewType.Recording] = CreateNavBarItemViewModel(ViewType.Recording, _groups[CategoryType.Configuration]);
			_items[ViewType.Maps] = CreateNavBarItemViewModel(ViewType.Maps, _groups[CategoryType.Configuration]);
			_items[ViewType.LayoutTemplates] = CreateNavBarItemViewModel(ViewType.LayoutTemplates, _groups[CategoryType.Configuration]);
			_items[ViewType.Layouts] = CreateNavBarItemViewModel(ViewType.Layouts, _groups[CategoryType.Configuration]);
			_items[ViewType.VideoWalls] = CreateNavBarItemViewModel(ViewType.VideoWalls, _groups[CategoryType.Configuration]);
			_items[ViewType.UserButtons] = CreateNavBarItemViewModel(ViewType.UserButtons, _groups[CategoryType.Configuration]);
			_items[ViewType.VisualGroups] = CreateNavBarItemViewModel(ViewType.VisualGroups, _groups[CategoryType.Configuration]);
			_items[ViewType.SharedChannels] = CreateNavBarItemViewModel(ViewType.SharedChannels, _groups[CategoryType.Configuration]);
			_items[ViewType.DataSources] = CreateNavBarItemViewModel(ViewType.DataSources, _groups[CategoryType.Configuration]);

			_items[ViewType.EventActionRules] = CreateNavBarItemViewModel(ViewType.EventActionRules, _groups[CategoryType.EventsActions]);
			_items[ViewType.Events] = CreateNavBarItemViewModel(ViewType.Events, _groups[CategoryType.EventsActions]);
			_items[ViewType.Actions] = CreateNavBarItemViewModel(ViewType.Actions, _groups[CategoryType.EventsActions]);
			_items[ViewType.GlobalEvents] = CreateNavBarItemViewModel(ViewType.GlobalEvents, _groups[CategoryType.EventsActions]);
			_items[ViewType.EventConditions] = CreateNavBarItemViewModel(ViewType.EventConditions, _groups[CategoryType.EventsActions]);
			_items[ViewType.EventSchedules] = CreateNavBarItemViewModel(ViewType.EventSchedules, _groups[CategoryType.EventsActions]);
			_items[ViewType.MailServers] = CreateNavBarItemViewModel(ViewType.MailServers, _groups[CategoryType.EventsActions]);

			_items[ViewType.MonitorServers] = CreateNavBarItemViewModel(ViewType.MonitorServers, _groups[CategoryType.Monitoring]);
			_items[ViewType.MonitorDevices] = CreateNavBarItemViewModel(ViewType.MonitorDevices, _groups[CategoryType.Monitoring]);
			_items[ViewType.MonitorChannels] = CreateNavBarItemViewModel(ViewType.MonitorChannels, _groups[CategoryType.Monitoring]);
			_items[ViewType.MonitorTracks] = CreateNavBarItemViewModel(ViewType.MonitorTracks, _groups[CategoryType.Monitoring]);
			_items[ViewType.MonitorArchiveStats] = CreateNavBarItemViewModel(ViewType.MonitorArchiveStats, _groups[CategoryType.Monitoring]);
			_items[ViewType.MonitorStorages] = CreateNavBarItemViewModel(ViewType.MonitorStorages, _groups[CategoryType.Monitoring]);
			_items[ViewType.MonitorUserSessions] = CreateNavBarItemViewModel(ViewType.MonitorUserSessions, _groups[CategoryType.Monitoring]);
			_items[ViewType.MonitorVideoWalls] = CreateNavBarItemViewModel(ViewType.MonitorVideoWalls, _groups[CategoryType.Monitoring]);
			_items[ViewType.MonitorExternalServices] = CreateNavBarItemViewModel(ViewType.MonitorExternalServices, _groups[CategoryType.Monitoring]);

			_items[ViewType.AuditJournalServers] = CreateNavBarItemViewModel(ViewType.AuditJournalServers, _groups[CategoryType.Audit]);
			_items[ViewType.AuditJournalUsers] = CreateNavBarItemViewModel(ViewType.AuditJournalUsers, _groups[CategoryType.Audit]);

			// Setting the property goes through the setter, which skips when the type is already
			// None and the context has no parent group.
			ActiveViewType = ViewType.None;

			// Subscription happens before commands exist; the handlers call UpdateState, which
			// assumes an initialized instance.
			SubscribeEvents();

			GoBackCommand = new HardCommand(ExecuteGoBackCommand, () => _backHistory.CanGo);
			RegisterCommand(GoBackCommand);
			GoForwardCommand = new HardCommand(ExecuteGoForwardCommand, () => _forwardHistory.CanGo);
			RegisterCommand(GoForwardCommand);
			RefreshCommand = new HardCommand(ExecuteRefreshCommand, CanExecuteRefreshCommand);
			RegisterCommand(RefreshCommand);
			ExitOrganizationModeCommand = new HardCommand(ExecuteExitOrganizationModeCommand, CanExecuteExitOrganizationModeCommand);
			RegisterCommand(ExitOrganizationModeCommand);
			SetupWizardCommand = new HardCommand(ExecuteSetupWizardCommand, CanExecuteSetupWizardCommand);
			RegisterCommand(SetupWizardCommand);
			ImportConfigurationFromXmlCommand = new HardCommand(ExecuteImportConfigurationFromXmlCommand, CanExecuteImportConfigurationFromXmlCommand);
			RegisterCommand(ImportConfigurationFromXmlCommand);
			ImportConfigurationFromSqliteCommand = new HardCommand(ExecuteImportConfigurationFromSqliteCommand, CanExecuteImportConfigurationFromSqliteCommand);
			RegisterCommand(ImportConfigurationFromSqliteCommand);
			ShowUserManualCommand = new HardCommand(ExecuteShowUserManualCommand, CanExecuteShowUserManualCommand);
			RegisterCommand(ShowUserManualCommand);
			AboutCommand = new HardCommand(ExecuteAboutCommand);
			RegisterCommand(AboutCommand);
			SettingsCommand = new HardCommand(ExecuteSettingsCommand, CanExecuteSettingsCommand);
			RegisterCommand(SettingsCommand);
			EditCurrentUserProfileCommand = new HardCommand(ExecuteEditCurrentUserProfileCommand, CanExecuteEditCurrentUserProfileCommand);
			RegisterCommand(EditCurrentUserProfileCommand);
			LogoffCurrentUserCommand = new HardCommand(ExecuteLogoffCurrentUserCommand);
			RegisterCommand(LogoffCurrentUserCommand);
			ChangeCurrentUserPasswordCommand = new HardCommand(ExecuteChangeCurrentUserPasswordCommand, CanExecuteChangeCurrentPasswordCommand);
			RegisterCommand(ChangeCurrentUserPasswordCommand);
			GCCollectCommand = new HardCommand(ExecuteGCCollectCommand);
			RegisterCommand(GCCollectCommand);
			SystemUpgradeCommand = new HardCommand(ExecuteSystemUpgradeCommand, CanExecuteSystemUpgradeCommand);
			RegisterCommand(SystemUpgradeCommand);
			AutomatedBackupConfigurationCommand = new HardCommand(ExecuteAutomatedBackupConfigurationCommand, CanExecuteAutomatedBackupConfigurationCommand);
			RegisterCommand(AutomatedBackupConfigurationCommand);

			// when starting in organization level we need to refresh the organizations, since we only store one organization
			if (Globals.CurrentSession.IsOrganizationMode)
			{
				Globals.CurrentSession.DataReader.Refresh<Organization>();
			}

			// Runs after all items exist, since it sets IsVisible on every entry in _groups and
			// _items.
			UpdateVisibility();

			// Try to display current user manual

			string location = Misc.GetRegistryValue<string>(Microsoft.Win32.RegistryHive.LocalMachine, "SOFTWARE\\CYTETIX\\LuxRiot\\Client", "AdministrationGuidePath", Microsoft.Win32.RegistryView.Default, (string) null);
			// Only an existing file is accepted, so a stale registry value leaves the manual
			// command disabled rather than failing later.
			if (location != null && System.IO.File.Exists(location))
			{
				_userManualFileName = location;
			}
		}

		/// <summary>
		/// Password changes are offered only for central-server sessions.
		/// </summary>
		private bool CanExecuteChangeCurrentPasswordCommand()
		{
			return Globals.CurrentSession.IsCentralServer;
		}

		/// <summary>
		/// Delegates the dialog and server call to the console application and gets the new
		/// password back through the out parameter.
		/// </summary>
		private void ExecuteChangeCurrentUserPasswordCommand()
		{
			string newPassword;
			bool changed = Globals.ConsoleApplication.ChangePassword(Globals.CurrentSession.DataManager.CentralServerClient, out newPassword);

			// On success the session's connection is given the new password so it stays in step
			// with the account on the server.
			if (changed)
			{
				var connection = (global::CentralServer.ServerConnection.Connection)Globals.CurrentSession.Connection;
				connection.Password = newPassword;
			}
		}

		/// <summary>
		/// Backup configuration is offered only for central-server sessions.
		/// </summary>
		private bool CanExecuteAutomatedBackupConfigurationCommand()
		{
			return Globals.CurrentSession.IsCentralServer;
		}

		/// <summary>
		/// Loads the multi-page settings model before wrapping it in the dialog model and showing
		/// the modal dialog.
		/// </summary>
		private void ExecuteAutomatedBackupConfigurationCommand()
		{
			var multiPage = new AutomatedBackupConfigurationViewModel();
			multiPage.Load();
			DialogUtils.ShowDialogView(new AutomatedBackupConfigurationView
			                           {
			                           	ViewModel = new AutomatedBackupConfigurationDialogViewModel {MultiPageViewModel = multiPage}
			                           });
		}

		/// <summary>
		/// Forces a full collection and then blocks until pending finalizers have run.
		/// </summary>
		private void ExecuteGCCollectCommand()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// Order matters: visibility is recomputed first so EnsureView can see which items became
		/// hidden, and UpdateState runs last on the final view.
		/// </summary>
		private void Events_RefreshRequested(object sender, EventArgs e)
		{
			UpdateVisibility();
			EnsureView();

			UpdateState();
		}

		/// <summary>
		/// Ensures that the main form is not displaying a hidden view. This can happen if a feature is not licensed 
		/// anymore. 
		/// </summary>
		public void EnsureView()
		{
			// Nothing has been shown yet, so there is no view to correct.
			if (ActiveViewType == ViewType.None)
			{
				return;
			}

			// Returns the same type when its item is still visible, otherwise the nearest visible
			// neighbour or None.
			ViewType viewType = GetValidViewType(ActiveViewType);

			// Switching to the replacement view starts at its root path; this change is not
			// recorded in the back history.
			if (viewType != ActiveViewType)
			{
				ChangeView(new MainViewNavigationInfo(viewType, new TableViewContext(GetRootPath(viewType))));
			}
		}

		/// <summary>
		/// Looks up the position of the view type in _items key order; when that item is hidden it
		/// searches earlier keys first and only then later keys. Example: if Layouts is hidden and
		/// LayoutTemplates comes just before it and is visible, LayoutTemplates is returned even
		/// when VideoWalls after it is also visible. It returns None when no item is visible.
		/// </summary>
		private ViewType GetValidViewType(ViewType viewType)
		{
			var viewTypeValues = _items.Keys.ToList();

			int index = viewTypeValues.IndexOf(viewType);

			// Fast path: a visible view stays as it is.
			if (_items[viewTypeValues[index]].IsVisible)
			{
				return viewTypeValues[index];
			}

			int i = index;

			// Backward scan, nearest earlier key first.
			while ((i = (i - 1)) >= 0)
			{
				if (_items[viewTypeValues[i]].IsVisible)
				{
					return viewTypeValues[i];
				}
			}

			i = index;

			// Forward scan, reached only when no earlier key is visible.
			while ((i = (i + 1)) < viewTypeValues.Count)
			{
				if (_items[viewTypeValues[i]].IsVisible)
				{
					return viewTypeValues[i];
				}
			}

			return ViewType.None;
		}

		/// <summary>
		/// Settings are available in every session type.
		/// </summary>
		private bool CanExecuteSettingsCommand()
		{
			return true;
		}
		/// <summary>
		/// Same pattern as the other dialogs: load the page model, wrap it, show it modally.
		/// </summary>
		private void ExecuteSettingsCommand()
		{
			var multiPage = new SettingsViewModel();
			multiPage.Load();
			DialogUtils.ShowDialogView(new SettingsView {ViewModel = new SettingsDialogViewModel {MultiPageViewModel = multiPage}});
		}

		/// <summary>
		/// Requires both a central-server session and one specific license type.
		/// </summary>
		private bool CanExecuteSystemUpgradeCommand()
		{
			return Globals.CurrentSession.IsCentralServer && Globals.CurrentSession.License.Type == LicenseTypes.SmartCYNOTEC;
		}

		private void ExecuteSystemUpgradeCommand()
		{
			var multiPage = new SystemUpgradeViewModel();
			multiPage.Load();
			DialogUtils.ShowDialogView(new SystemUpgradeView {ViewModel = new SystemUpgradeDialogViewModel {MultiPageViewModel = multiPage}});
		}

		/// <summary>
		/// Handlers attached here are removed in UnsubscribeEvents; both methods must stay in step
		/// when a handler is added.
		/// </summary>
		private void SubscribeEvents()
		{
			// session events
			_events = Globals.Events;
			_events.ViewChangRequested += Events_ViewChangRequested;
			_events.ViewChanged += Events_ViewChanged;
			_events.RefreshRequested += Events_RefreshRequested;

			_session = Globals.CurrentSession;
			_session.DataChanged += Events_DataChanged;
			_session.Connected += CurrentSession_Connected;
		}

		/// <summary>
		/// Null checks allow this to be called more than once and after a partial subscription.
		/// </summary>
		private void UnsubscribeEvents()
		{
			// session events
			if (_events != null)
			{
				_events.ViewChangRequested -= Events_ViewChangRequested;
				_events.ViewChanged -= Events_ViewChanged;
				_events.RefreshRequested -= Events_RefreshRequested;
				_events = null;
			}

			if (_session != null)
			{
				_session.DataChanged -= Events_DataChanged;
				_session.Connected -= CurrentSession_Connected;
				_session = null;
			}
		}

		/// <summary>
		/// Existing comment covers the reason; only UpdateState runs here, not visibility or view
		/// changes.
		/// </summary>
		private void CurrentSession_Connected(object sender, EventArgs e)
		{
			// need to refresh locations of main MainViewModel
			UpdateState();
		}

		/// <summary>
		/// Closes the session through the global helper; the view model's own event cleanup is left
		/// to Dispose.
		/// </summary>
		private void ExecuteLogoffCurrentUserCommand()
		{
			Globals.CloseCurrentSession();
		}

		/// <summary>
		/// Reloads users so the edited object reflects the server, then opens the edit dialog
		/// centred on the main form's screen.
		/// </summary>
		private void ExecuteEditCurrentUserProfileCommand()
		{
			Globals.CurrentSession.DataReader.Refresh<User>();
			var user = Globals.CurrentSession.DataReader.GetCachedItem<User>(Globals.CurrentSession.UserId);

			// Resources are refreshed only when the edit dialog reports success, since the display
			// name is read from the resource cache.
			if (Views.Common.Utils.EditCSObject(user, true, FormStartPosition.CenterScreen, Views.Common.Utils.GetMainFormScreen()))
			{
				Globals.CurrentSession.DataReader.Refresh<Resource>();

				UpdateState();
			}
		}

		/// <summary>
		/// Needs a central server and the current user present in the resource cache.
		/// </summary>
		private bool CanExecuteEditCurrentUserProfileCommand()
		{
			return Globals.CurrentSession.IsCentralServer && IsUserAvailable;
		}

		/// <summary>
		/// Recomputed whenever the user is in the resource cache, or on first access. When the user
		/// is absent and a name was already computed, the last value is returned instead of the
		/// fallback text.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public string UserDisplayName
		{
			get { return (IsUserAvailable || (_userDisplayName == null)) ? _userDisplayName = Globals.CurrentSession.DataReader.GetCachedData<Resource>().GetResourceDisplayTitleNoId(Globals.CurrentSession.UserId, Properties.Resources.MainViewModel_UserDisplayName_None, Properties.Resources.MainViewModel_UserDisplayName_Unknown) : _userDisplayName; }
		}

		/// <summary>
		/// Read from the resource cache on every access, with no stored value.
		/// </summary>
		[NotifyPropertyChanged(false)]
		public bool IsUserAvailable
		{
			get { return Globals.CurrentSession.DataReader.GetCachedData<Resource>().ContainsKey(Globals.CurrentSession.UserId); }
		}

		#region Commands

		public ICommand GoBackCommand { get; private set; }
		public ICommand GoForwardCommand { get; private set; }
		public ICommand RefreshCommand { get; private set; }
		public ICommand ExitOrganizationModeCommand { get; private set; }
		public ICommand SetupWizardCommand { get; private set; }
		public ICommand ImportConfigurationFromXmlCommand { get; private set; }
		public ICommand ImportConfigurationFromSqliteCommand { get; private set; }
		public ICommand AboutCommand { get; private set; }
		public ICommand SettingsCommand { get; private set; }
		public ICommand AutomatedBackupConfigurationCommand { get; private set; }
		public ICommand GCCollectCommand { get; private set; }
		public ICommand SystemUpgradeCommand { get; private set; }
		public ICommand ShowUserManualCommand { get; private set; }
		#endregion

		#region Commands

		public ICommand EditCurrentUserProfileCommand { get; private set; }
		public ICommand LogoffCurrentUserCommand { get; private set; }
		public ICommand ChangeCurrentUserPasswordCommand { get; private set; }

		#endregion

		public IDictionary<CategoryType, NavBarGroupViewModel> NavBarGroupViewModels
		{
			get { return _groups; }
		}

		public IDictionary<ViewType, NavBarItemViewModel> NavBarItemViewModels
		{
			get { return _items; }
		}

		/// <summary>
		/// Reads the navigation view type from the active info; writes are routed to ActiveViewType
		/// unless a view change is in progress.
		/// </summary>
		public ViewType ActiveNavigationViewType
		{
			get { return _activeViewNavigationInfo.NavigationViewType; }
			// quick hack, due to WindowsFormsHostExt.MouseLeave, that always sets ActiveNavigationViewType to none but leaves ActiveViewType as expected.
			[Infrastructure.Annotations.UsedImplicitly] set
			{
				if (_changing)
				{
					return;
				}

				ActiveViewType = value;
			}
		}

		/// <summary>
		/// The getter reads the active navigation info; the setter records the current view as a
		/// new history entry and switches to the root of the chosen view.
		/// </summary>
		public ViewType ActiveViewType
		{
			get { return _activeViewNavigationInfo.ViewType; }
			// Choosing the current type again is ignored only at its root; inside a parent group
			// the same choice returns to the root and records history.
			set
			{
				// here we just set the view-type and UI parts need to be refreshed calling EnsureView
				if ((value == _activeViewNavigationInfo.ViewType) && (_activeViewNavigationInfo.Context.ParentGroup == null))
				{
					return;
				}

				UpdateNavigationHistory(NavigationDirection.New);

				ChangeView(new MainViewNavigationInfo(value, new TableViewContext(GetRootPath(value))));
			}
		}

		/// <summary>
		/// Bound to the breadcrumb; the list instance never changes, only its contents.
		/// </summary>
		public BindingList<string> Path
		{
			get { return _path; }
		}

		/// <summary>
		/// Takes the image from the first image attribute on the enum value, so each category needs
		/// at least one such attribute or First throws. The group starts visible.
		/// </summary>
		private NavBarGroupViewModel CreateNavBarGroupViewModel(CategoryType categoryType)
		{
			var groupViewModel = new NavBarGroupViewModel();

			groupViewModel.Value = categoryType;
			groupViewModel.Image = ImageHelper.GetImage16(categoryType.GetEnumAttributes<ImageTypeAttribute>().First().ImageType);
			groupViewModel.IsVisible = true;
			groupViewModel.Text = categoryType.GetEnumDisplayName();

			return groupViewModel;
		}

		/// <summary>
		/// Same attribute rule as for groups; visibility and enabled state default to true and are
		/// overridden for the hidden second servers item.
		/// </summary>
		private NavBarItemViewModel CreateNavBarItemViewModel(ViewType viewType, NavBarGroupViewModel groupViewModel, bool visible = true, bool enabled = true)
		{
			var itemViewModel = new NavBarItemViewModel();

			itemViewModel.Value = viewType;
			itemViewModel.Image = ImageHelper.GetImage16(viewType.GetEnumAttributes<ImageTypeAttribute>().First().ImageType);
			itemViewModel.IsEnabled = enabled;
			itemViewModel.IsVisible = visible;
			itemViewModel.Text = viewType.GetEnumDisplayName();
			itemViewModel.Group = groupViewModel;

			return itemViewModel;
		}

		/// <summary>
		/// With the feature, the plain name and default colour are restored. Without it, the name
		/// gets the restricted format and disabled colour.
		/// </summary>
		private void UpdateItem(ViewType viewType, bool hasFeature)
		{
			if (hasFeature)
			{
				_items[viewType].Text = viewType.GetEnumDisplayName();
				_items[viewType].ForeColor = null;
			}
			else
			{
				_items[viewType].Text = String.Format(Properties.Resources.MainViewModel_UpdateItem_Text_Format, viewType.GetEnumDisplayName());
				_items[viewType].ForeColor = UiGlobals.DisabledTextColor;

				// Visibility can only be lowered here, so UpdateVisibility must recompute the base
				// visibility before calling this; the user setting decides whether restricted
				// items stay visible.
				_items[viewType].IsVisible = _items[viewType].IsVisible && Properties.Settings.Default.ShowRestrictedFeatures;
			}
		}

		/// <summary>
		/// Group counterpart of UpdateItem with the same rules: restricted groups are relabelled
		/// and greyed, and hidden unless the restricted-features setting is on.
		/// </summary>
		private void UpdateCategory(CategoryType categotyType, bool hasFeature)
		{
			if (hasFeature)
			{
				_groups[categotyType].Text = categotyType.GetEnumDisplayName();
				_groups[categotyType].ForeColor = null;
			}
			else
			{
				_groups[categotyType].Text = String.Format(Properties.Resources.MainViewModel_UpdateCategory_Text_Format, categotyType.GetEnumDisplayName());
				_groups[categotyType].ForeColor = UiGlobals.DisabledTextColor;

				_groups[categotyType].IsVisible = _groups[categotyType].IsVisible && Properties.Settings.Default.ShowRestrictedFeatures;
			}
		}

		/// <summary>
		/// The quick setup wizard is offered only for central-server sessions.
		/// </summary>
		private bool CanExecuteSetupWizardCommand()
		{
			return Globals.CurrentSession.IsCentralServer;
		}
		private void ExecuteSetupWizardCommand()
		{
			Globals.ConsoleApplication.StartQuickSetupWizard();
		}

		private bool CanExecuteImportConfigurationFromXmlCommand()
		{
			return Globals.CurrentSession.IsCentralServer;
		}
		/// <summary>
		/// Runs the import, then reactivates the active table model so it reloads its data.
		/// </summary>
		private void ExecuteImportConfigurationFromXmlCommand()
		{
			ImportHelpers.ImportFromXml();

			// reset state
			ExecuteRefreshCommand();
		}

		private bool CanExecuteImportConfigurationFromSqliteCommand()
		{
			return Globals.CurrentSession.IsCentralServer;
		}
		/// <summary>
		/// Same sequence as the XML import, using the SQLite import helper.
		/// </summary>
		private void ExecuteImportConfigurationFromSqliteCommand()
		{
			ImportHelpers.ImportFromSqlite();

			// reset state
			ExecuteRefreshCommand();
		}

		private void ExecuteAboutCommand()
		{
			Views.Common.Utils.ShowAboutDialog();
		}

		/// <summary>
		/// Opens the manual with the shell's default handler; any failure is swallowed so a broken
		/// association does not surface an error.
		/// </summary>
		private void ExecuteShowUserManualCommand()
		{
			try
			{
				System.Diagnostics.Process.Start(_userManualFileName);
			}
			catch
			{
				// Ignore
			}
		}

		/// <summary>
		/// Tied to the constructor's file check.
		/// </summary>
		private bool CanExecuteShowUserManualCommand()
		{
			return _userManualFileName != null;
		}


		/// <summary>
		/// Event data carrying the new view type and optionally the model showing it; the type is
		/// fixed at construction while the model can be set later.
		/// </summary>
		public class ViewChangedEventArgs : EventArgs
		{
			public ViewChangedEventArgs(ViewType viewType)
			{
				ViewType = viewType;
			}

			public ViewType ViewType { get; private set; }

			public ITableViewModel ViewModel { get; set; }
		}


		/// <summary>
		/// This view model never blocks a view change; other subscribers may still refuse it
		/// through the same arguments.
		/// </summary>
		private void Events_ViewChangRequested(object sender, Events.ViewChangeRequestedEventArgs e)
		{
			e.IsViewChangeAllowed = true;
		}

		/// <summary>
		/// Another component announced a view change with its own context, such as a drill-down;
		/// the current view is saved as a new history step first.
		/// </summary>
		private void Events_ViewChanged(object sender, Events.ViewChangedEventArgs e)
		{
			UpdateNavigationHistory(NavigationDirection.New);

			ChangeView(new MainViewNavigationInfo(e.ViewType, e.Context));
		}

		/// <summary>
		/// Resets every registered model, skipping null placeholders, before visibility is
		/// recomputed.
		/// </summary>
		private void Events_DataChanged(object sender, EventArgs e)
		{
			// In case the current session was upgraded, views can be invalid.
			foreach (ITableViewModel viewModel in _viewModels.Where(x => x.Value != null).Select(x => x.Value))
			{
				viewModel.Reset();
			}

			// need to refresh organizations and networks, since current organization could have been removed
			if (Globals.CurrentSession.IsOrganizationMode)
			{
				Globals.CurrentSession.DataReader.Refresh<Organization>();
			}

			UpdateVisibility();
			// Fallback view is the users view in organization mode and the second servers view
			// otherwise; it is used only when the active view is None or no longer valid.
			ResetActiveView(!Globals.CurrentSession.IsOrganizationMode ? ViewType.Servers2 : ViewType.Users);

			UpdateState();
		}

		/// <summary>
		/// Reloads each monitoring view at its root, using the current search string, even if it is
		/// not the active one.
		/// </summary>
		public void RefreshMonitoring()
		{
			foreach (var item in _items.Where(x => x.Value.Group == _groups[CategoryType.Monitoring]))
			{
				// Hidden or disabled monitoring items are skipped; each remaining item's view type
				// must be registered, or the dictionary lookup throws.
				if (item.Value.IsVisible && item.Value.IsEnabled)
				{
					var viewModel = _viewModels[item.Key];
					if (viewModel != null)
					{
						viewModel.Context = new TableViewContext(new List<string>());
						viewModel.SetSearchString(_searchString, false);
						viewModel.Activate(); //ITableViewModel implementations do not raise PropertyChanged on Activate, but rather on GetTableView => this is in line with the implementation in TableView.
					}
				}
			}
		}

		/// <summary>
		/// Visibility is rebuilt from scratch each call: session-type filters first, then
		/// organization filters, then license and feature checks. Example: a non-central session in
		/// organization mode keeps Monitoring and Audit groups, but Configuration and EventsActions
		/// are hidden by the first filter.
		/// </summary>
		private void UpdateVisibility()
		{
			// group visibility
			foreach (var item in _groups)
			{
				// Each group starts visible so earlier hidden states do not carry over between
				// calls.
				bool visible = true;
				if (!Globals.CurrentSession.IsCentralServer)
				{
					visible = _visibleRecordingServerGroups.Contains(item.Key);
				}
				// The organization filter is applied only to groups that passed the
				// recording-server filter.
				if (visible && Globals.CurrentSession.IsOrganizationMode)
				{
					visible = _visibleOrganizationalGroups.Contains(item.Key);
				}

				item.Value.IsVisible = visible;
			}

			// item visibility
			foreach (var item in _items)
			{
				// Every item except the second servers item starts visible.
				bool visible = item.Key != ViewType.Servers2;

				// Example: without a central server, Users is hidden while MonitorServers stays
				// visible.
				if (visible && !Globals.CurrentSession.IsCentralServer)
				{
					visible = _visibleRecordingServerItems.Contains(item.Key);
				}
				if (visible && Globals.CurrentSession.IsOrganizationMode)
				{
					visible = _visibleOrganizationalItems.Contains(item.Key);
				}

				// The global events view needs a SmartCYNOTEC license, even when the events feature is
				// present.
				if (visible && Globals.CurrentSession.License.Type != LicenseTypes.SmartCYNOTEC && (item.Key == ViewType.GlobalEvents))
				{
					visible = false;
				}

				// Assigned before the feature checks below, which may only lower it further.
				item.Value.IsVisible = visible;
			}


			// hide-if-unavailable/show-item-as-disabled
			// item visibility
			UpdateItem(ViewType.Networks, Globals.Features.Contains(Feature.Networks));
			UpdateItem(ViewType.Organizations, Globals.Features.Contains(Feature.Organizations));

			UpdateItem(ViewType.ExternalServices, Globals.Features.Contains(Feature.ExternalServices));
			UpdateItem(ViewType.FailoverClusters, Globals.Features.Contains(Feature.Failovers));

			UpdateItem(ViewType.Maps, Globals.Features.Contains(Feature.Maps));

			UpdateItem(ViewType.UserButtons, Globals.Features.Contains(Feature.UserButtons));
			UpdateItem(ViewType.Layouts, Globals.Features.Contains(Feature.SharedLayouts));
			UpdateItem(ViewType.VisualGroups, Globals.Features.Contains(Feature.VisualGroups));
			UpdateItem(ViewType.VideoWalls, Globals.Features.Contains(Feature.VideoWalls));

			UpdateItem(ViewType.DataSources, Globals.Features.Contains(Feature.ExternalData));

			// All event and action items share one feature flag.
			UpdateItem(ViewType.EventActionRules, Globals.Features.Contains(Feature.EventsActions));
			UpdateItem(ViewType.Events, Globals.Features.Contains(Feature.EventsActions));
			UpdateItem(ViewType.Actions, Globals.Features.Contains(Feature.EventsActions));
			UpdateItem(ViewType.GlobalEvents, Globals.Features.Contains(Feature.EventsActions));
			UpdateItem(ViewType.EventConditions, Globals.Features.Contains(Feature.EventsActions));
			UpdateItem(ViewType.EventSchedules, Globals.Features.Contains(Feature.EventsActions));
			UpdateItem(ViewType.MailServers, Globals.Features.Contains(Feature.EventsActions));

			// group visibility
			UpdateCategory(CategoryType.EventsActions, Globals.Features.Contains(Feature.EventsActions));

			// item visibility
			UpdateItem(ViewType.MonitorVideoWalls, Globals.Features.Contains(Feature.VideoWalls));
			UpdateItem(ViewType.MonitorExternalServices, Globals.Features.Contains(Feature.ExternalServices));
		}

		/// <summary>
		/// Both histories are cleared even when the active view stays, since earlier entries may
		/// point at views or contexts that no longer apply.
		/// </summary>
		private void ResetActiveView(ViewType viewType)
		{
			_backHistory.Clear();
			_forwardHistory.Clear();

			// GetValidViewType is called only when the active type is not None, which keeps it
			// from searching for a key absent from _items.
			if ((ActiveViewType == ViewType.None) || (ActiveViewType != GetValidViewType(ActiveViewType)))
			{
				ChangeView(new MainViewNavigationInfo(viewType, new TableViewContext(GetRootPath(viewType))));
			}
		}

		/// <summary>
		/// The string is stored even when the active model cannot search, so it is applied when a
		/// searchable view becomes active.
		/// </summary>
		public void SetSearchString(string searchString)
		{
			_searchString = searchString;

			if (_activeViewModel is ISearchable)
			{
				_activeViewModel.Search(_searchString);
			}
		}

		/// <summary>
		/// Refresh is available whenever a table model is active.
		/// </summary>
		private bool CanExecuteRefreshCommand()
		{
			return _activeViewModel != null;
		}
		/// <summary>
		/// Reactivation reloads the active table; the context and search string stay unchanged.
		/// </summary>
		private void ExecuteRefreshCommand()
		{
			if (_activeViewModel != null)
			{
				_activeViewModel.Activate();
			}
		}

		/// <summary>
		/// Records the current entry before it is replaced: a new navigation also clears the
		/// forward history, while going back or forward stores the current view on the opposite
		/// stack.
		/// </summary>
		private void UpdateNavigationHistory(NavigationDirection direction)
		{
			// first view is not in history
			if (_activeViewNavigationInfo.ViewType == ViewType.None)
			{
				return;
			}

			switch (direction)
			{
				case NavigationDirection.New:
					_backHistory.Save(_activeViewNavigationInfo);
					_forwardHistory.Clear();
					break;

				case NavigationDirection.Back:
					_forwardHistory.Save(_activeViewNavigationInfo);
					break;

				case NavigationDirection.Forward:
					_backHistory.Save(_activeViewNavigationInfo);
					break;

				default:
					// Only the three enum values are valid.
					throw new ArgumentOutOfRangeException("direction");
			}
		}

		/// <summary>
		/// Asks all subscribers whether the current view may be left before touching any history.
		/// </summary>
		private void ExecuteGoBackCommand()
		{
			var eventArgs = new Events.ViewChangeRequestedEventArgs();
			Globals.Events.OnViewChangRequested(eventArgs);

			// When switching view type, the table-ctrl can ask if it is ok to leave, due to it pending updates. To
			// determine if it is ok, we ask all subscribers of the event.
			if (!eventArgs.IsViewChangeAllowed)
			{
				return;
			}

			// Saves the current view to the forward stack before taking the back entry, so going
			// forward again returns here.
			UpdateNavigationHistory(NavigationDirection.Back);
			MainViewNavigationInfo viewNavigationInfo = _backHistory.Go();
			ChangeView(viewNavigationInfo);
			UpdateState();
		}

		/// <summary>
		/// Mirror of the back command using the forward stack.
		/// </summary>
		private void ExecuteGoForwardCommand()
		{
			var eventArgs = new Events.ViewChangeRequestedEventArgs();
			Globals.Events.OnViewChangRequested(eventArgs);

			// When switching view type, the table-ctrl can ask if it is ok to leave, due to it pending updates. To
			// determine if it is ok, we ask all subscribers of the event.
			if (!eventArgs.IsViewChangeAllowed)
			{
				return;
			}

			// The current view goes to the back stack without clearing the forward stack, unlike a
			// new navigation.
			UpdateNavigationHistory(NavigationDirection.Forward);
			MainViewNavigationInfo viewNavigationInfo = _forwardHistory.Go();
			ChangeView(viewNavigationInfo);
			UpdateState();
		}

		/// <summary>
		/// Central switch used by every navigation path. The flag is set for the whole method and
		/// reset in finally, so an exception cannot leave the navigation setter locked.
		/// </summary>
		private void ChangeView(MainViewNavigationInfo viewNavigationInfo)
		{
			_changing = true;
			try
			{
				// Property-change notifications go out only when the view type differs; a
				// context-only change inside the same view replaces the info silently.
				if (_activeViewNavigationInfo.ViewType != viewNavigationInfo.ViewType)
				{
					_activeViewNavigationInfo = viewNavigationInfo;
					OnPropertyChanged(() => ActiveViewType);
					OnPropertyChanged(() => ActiveNavigationViewType);
				}
				else
				{
					_activeViewNavigationInfo = viewNavigationInfo;
				}

				// The view type must have a registration in _viewModels, possibly null; a null
				// model leaves no active model and an empty path.
				SetActiveViewModel(_viewModels[viewNavigationInfo.ViewType], viewNavigationInfo.Context);
				// Built after the model receives its context, because the path comes from the
				// model.
				BuildPath();
				UpdateState();
			}
			finally
			{
				_changing = false;
			}
		}

		/// <summary>
		/// Replaces any earlier registration for the view type, detaching the old model's handler
		/// so it no longer updates the navigation bar. A null model is accepted as a placeholder so
		/// ChangeView can still find the key.
		/// </summary>
		public void RegisterTableModel(ViewType viewType, ITableViewModel model)
		{
			if (_viewModels.ContainsKey(viewType))
			{
				var oldModel = _viewModels[viewType];
				if (oldModel != null)
				{
					oldModel.PropertyChanged -= SubModel_PropertyChanged;
				}
				_viewModels.Remove(viewType);
			}
			_viewModels.Add(viewType, model);
			if (model != null)
			{
				model.PropertyChanged += SubModel_PropertyChanged;

				// The model must not also be registered under another view type; GetItemForModel
				// uses Single and throws on a duplicate.
				NavBarItemViewModel entry = GetItemForModel(model);
				entry.IsNotificationVisible = model.SupportsNotification;
			}
		}

		/// <summary>
		/// Only the notification support flag and the notification text are copied to the matching
		/// navigation item; other property changes are ignored.
		/// </summary>
		private void SubModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var model = (ITableViewModel) sender;
			if (e.PropertyName == ReflectionHelpers.GetPropertyName<ITableViewModel, bool>(x => x.SupportsNotification))
			{
				NavBarItemViewModel entry = GetItemForModel(model);
				entry.IsNotificationVisible = model.SupportsNotification;
			}
			else if (e.PropertyName == ReflectionHelpers.GetPropertyName<ITableViewModel, string>(x => x.Notification))
			{
				NavBarItemViewModel entry = GetItemForModel(model);
				entry.Notification = model.Notification;
			}
		}

		/// <summary>
		/// Finds the view type by the model instance, then its navigation item; throws if the model
		/// is not registered exactly once or its view type has no item.
		/// </summary>
		private NavBarItemViewModel GetItemForModel(ITableViewModel model)
		{
			ViewType viewType = _viewModels.Single(x => x.Value == model).Key;
			NavBarItemViewModel entry = _items[viewType];
			return entry;
		}

		/// <summary>
		/// Public entry point as well as the last step of ChangeView; passing null clears the
		/// active model.
		/// </summary>
		public void SetActiveViewModel(ITableViewModel viewModel, TableViewContext context)
		{
			_activeViewModel = viewModel;

			if (_activeViewModel != null)
			{
				// the table-ctrl will do refresh the data when the context changes
				_activeViewModel.Context = context;
				// we can not call here dataTableViewModel.SetTableView (), since we do not want to do UpdateTableFastAsync or UpdateTableAsync. SetTableView does nothing when dataTableViewModel.Context changes. We do it ourself.
				_activeViewModel.SetSearchString(_searchString, false);
				// Activate runs last so the model loads with both the new context and the current
				// search string in place.
				_activeViewModel.Activate();
			}
		}

		/// <summary>
		/// Resets the breadcrumb from the active model's own path, or empties it when no model is
		/// active.
		/// </summary>
		private void BuildPath()
		{
			if (_activeViewModel != null)
			{
				_path.Reset(_activeViewModel.GetPath());
			}
			else
			{
				_path.Clear();
			}
		}

		/// <summary>
		/// An organization id of 0 means no organization; GetRootPath then drops the organization
		/// segment.
		/// </summary>
		private void ExecuteExitOrganizationModeCommand()
		{
			Globals.CurrentSession.CurrentOrganizationId = 0;
		}
		/// <summary>
		/// Offered only to administrators while an organization is selected.
		/// </summary>
		private bool CanExecuteExitOrganizationModeCommand()
		{
			return (Globals.CurrentSession.CurrentOrganizationId != 0) && Globals.CurrentSession.IsAdmin;
		}

		/// <summary>
		/// Builds the root breadcrumb: optional organization title, group text, item text. Example:
		/// in organization 5 titled North, the users view gives North, the configuration group's
		/// text, and the users text. If organization 5 is not cached, the first segment is the
		/// formatted fallback with the id 5.
		/// </summary>
		private IList<string> GetRootPath(ViewType viewType)
		{
			var path = new List<string>();

			if (Globals.CurrentSession.CurrentOrganizationId != 0)
			{
				Organization currentOrganization = Globals.CurrentSession.DataReader.GetCachedData<Organization>().Values.FirstOrDefault(x => x.Id == Globals.CurrentSession.CurrentOrganizationId);

				path.Add(currentOrganization != null ? currentOrganization.Title : String.Format(Properties.Resources.MainViewModel_GetRootPath_OrganizationTitle_Format, Globals.CurrentSession.CurrentOrganizationId));
			}
			// Uses the current labels, so restricted groups and items appear with their restricted
			// text.
			path.Add(_items[viewType].Group.Text);
			path.Add(_items[viewType].Text);

			return path;
		}

		/// <summary>
		/// Hides the base Dispose; repeated calls return early, and the only cleanup is detaching
		/// the session and global event handlers.
		/// </summary>
		public new void Dispose()
		{
			if (_isDisposed)
			{
				return;
			}
			_isDisposed = true;
			UnsubscribeEvents();
		}

		/// <summary>
		/// Tells UpdateNavigationHistory which stack receives the current view.
		/// </summary>
		private enum NavigationDirection
		{
			New,
			Back,
			Forward
		}
	}
}
