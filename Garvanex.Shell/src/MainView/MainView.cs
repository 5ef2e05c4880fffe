/*
 * The main shell view: a header bar over a navigation control that holds one table view for each
 * ViewType. BindViewModel subscribes to the global session and refresh events, builds every table
 * view, fills the navigation bar and binds the header buttons to commands on MainViewModel.
 * Session data changes and refresh requests rebuild all table views through RegisterView, which
 * swaps each view into the same slot and disposes the old control. ProcessCmdKey offers each key
 * first to this view (F5, Backspace), then to the active table view, then to the base class. The
 * tools and user menus are built on their first left click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities.Controls;
using static Garvanex.Shell.Events;
using Garvanex.Shell.Views.MainView.Controls;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Audit.AuditJournalServers;
using Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers;
using Garvanex.Shell.Views.TableViews.Configuration.Channels;
using Garvanex.Shell.Views.TableViews.Configuration.DataSources;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using Garvanex.Shell.Views.TableViews.Configuration.ExternalServices;
using Garvanex.Shell.Views.TableViews.Configuration.FailoverClusters;
using Garvanex.Shell.Views.TableViews.Configuration.LayoutTemplates;
using Garvanex.Shell.Views.TableViews.Configuration.Layouts;
using Garvanex.Shell.Views.TableViews.Configuration.Maps;
using Garvanex.Shell.Views.TableViews.Configuration.Networks;
using Garvanex.Shell.Views.TableViews.Configuration.Organizations;
using Garvanex.Shell.Views.TableViews.Configuration.Recording;
using Garvanex.Shell.Views.TableViews.Configuration.Servers;
using Garvanex.Shell.Views.TableViews.Configuration.Servers2;
using Garvanex.Shell.Views.TableViews.Configuration.SharedChannels;
using Garvanex.Shell.Views.TableViews.Configuration.UserButtons;
using Garvanex.Shell.Views.TableViews.Configuration.Users;
using Garvanex.Shell.Views.TableViews.Configuration.VideoWalls;
using Garvanex.Shell.Views.TableViews.Configuration.VisualGroups;
using Garvanex.Shell.Views.TableViews.EventsActions.Actions;
using Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules;
using Garvanex.Shell.Views.TableViews.EventsActions.EventConditions;
using Garvanex.Shell.Views.TableViews.EventsActions.Events;
using Garvanex.Shell.Views.TableViews.EventsActions.EventSchedules;
using Garvanex.Shell.Views.TableViews.EventsActions.GlobalEvents;
using Garvanex.Shell.Views.TableViews.EventsActions.MailServers;
using Garvanex.Shell.Views.TableViews.Monitoring;
using Garvanex.Shell.Views.TableViews.Monitoring.Tracks;
using Garvanex.Controls.NavBar;
using Garvanex.Infrastructure;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats;
using Garvanex.Shell.Views.TableViews.Monitoring.Storages;
using Garvanex.Shell.Views.TableViews.Monitoring.UserSessions;

namespace Garvanex.Shell.Views.MainView
{
	/// <summary>
	/// Implements the same key-handling pair that ProcessCmdKey calls on the active table view, so
	/// the shell and its table views claim keys the same way.
	/// </summary>
	public class MainView : GarvanexXtraView, IInputEventPerformer
	{
		/// <summary>
		/// Maps each ViewType to the view instance currently shown for it. The ActiveViewType
		/// binding looks instances up here and then finds their position in ViewCollection, so both
		/// must hold the same instance for every type.
		/// </summary>
		private readonly IDictionary<ViewType, IView> _views = new Dictionary<ViewType, IView>();

		/// <summary>
		/// Null until the first left click on _info; from then on the same menu and its bindings
		/// are reused.
		/// </summary>
		private DevExpress.Utils.Menu.DXPopupMenu _infoMenu;
		/// <summary>
		/// Null until the first left click on _userInfo, then kept for later clicks.
		/// </summary>
		private DevExpress.Utils.Menu.DXPopupMenu _userInfoMenu;

		public MainView()
		{
			// Must run first, because the lines below use controls that it creates.
			InitializeComponent();

			_topPanel.BackColor = UiGlobals.HeaderBackColor;
			_breadCrumb.ForeColor = UiGlobals.HeaderForeColor;

			ViewModelType = typeof(MainViewModel);

			_searchControl.SearchTextChanged += _searchControl_SearchTextChanged;
		}

		/// <summary>
		/// A plain cast, so it is null before a view model is bound and throws if a view model of
		/// another type is bound.
		/// </summary>
		public MainViewModel MainViewModel => (MainViewModel) ViewModel;

		/// <summary>
		/// Runs only after CanPerformOnKeyDown has claimed the key. F5 goes through the refresh
		/// button, so the key and a mouse click run the same bound command. Backspace clicks Back
		/// but leaves Handled false; ProcessCmdKey returns true either way.
		/// </summary>
		public void PerformOnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F5:
					_refresh.PerformClick();
					e.Handled = true;
					break;
				case Keys.Back:
					_backForward.Back.PerformClick();
					break;
			}
		}

		/// <summary>
		/// Backspace navigates back only when focus is outside the search box, so it still deletes
		/// text while the user types a search.
		/// </summary>
		public bool CanPerformOnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Back:
					return
						ActiveControl == null ||
						!ActiveControl.IsChildControl(_searchControl);
				// F5 is claimed only when the refresh button could be clicked. Otherwise the key
				// falls through to the active view.
				case Keys.F5:
					return _refresh.Visible && _refresh.Enabled;
				// Unclaimed keys go on to the active table view in ProcessCmdKey.
				default: return false;
			}
		}

		/// <summary>
		/// Fires whenever the session data changes. All table views are recreated from scratch
		/// rather than refreshed in place.
		/// </summary>
		private void ApplicationContextDataChanged(object sender, EventArgs e)
		{
			RegisterAllViews();

			// Runs after every table view has been replaced and its model registered again.
			MainViewModel.RefreshMonitoring();
		}

		/// <summary>
		/// Creates a new instance of every table view on each call. On the first call the order
		/// here sets the order in ViewCollection. Later calls keep each type's existing slot.
		/// </summary>
		private void RegisterAllViews()
		{
			RegisterView(ViewType.Organizations, new OrganizationsTableView());
			RegisterView(ViewType.Networks, new NetworksTableView());
			RegisterView(ViewType.Servers, new ServersTableView());
			RegisterView(ViewType.Servers2, new Servers2TableView());
			RegisterView(ViewType.ExternalServices, new ExternalServicesTableView());
			RegisterView(ViewType.FailoverClusters, new FailoverClustersTableView());
			RegisterView(ViewType.Users, new UsersTableView());
			RegisterView(ViewType.Devices, new DevicesTableView());
			RegisterView(ViewType.Channels, new ChannelsTableView());
			RegisterView(ViewType.Recording, new RecordingTableView());
			RegisterView(ViewType.Maps, new MapsTableView());
			RegisterView(ViewType.LayoutTemplates, new LayoutTemplatesTableView());
			RegisterView(ViewType.Layouts, new LayoutsTableView());
			RegisterView(ViewType.VideoWalls, new VideoWallsTableView());
			RegisterView(ViewType.UserButtons, new UserButtonsTableView());
			RegisterView(ViewType.VisualGroups, new VisualGroupsTableView());
			RegisterView(ViewType.SharedChannels, new SharedChannelsTableView());
			RegisterView(ViewType.DataSources, new DataSourcesTableView());

			RegisterView(ViewType.EventActionRules, new EventActionRulesTableView());
			RegisterView(ViewType.Events, new EventsTableView());
			RegisterView(ViewType.Actions, new ActionsTableView());
			RegisterView(ViewType.GlobalEvents, new GlobalEventsTableView());
			RegisterView(ViewType.EventConditions, new EventConditionsTableView());
			RegisterView(ViewType.EventSchedules, new EventSchedulesTableView());
			RegisterView(ViewType.MailServers, new MailServersTableView());

			// The monitoring and audit views are fully qualified because several share class names
			// with the configuration views imported above, such as ServersTableView and
			// DevicesTableView.
			RegisterView(ViewType.MonitorServers, new Shell.Views.TableViews.Monitoring.Servers.ServersTableView());
			RegisterView(ViewType.MonitorDevices, new Shell.Views.TableViews.Monitoring.Devices.DevicesTableView());
			RegisterView(ViewType.MonitorChannels, new Shell.Views.TableViews.Monitoring.Channels.ChannelsTableView());
			RegisterView(ViewType.MonitorTracks, new Shell.Views.TableViews.Monitoring.Tracks.TracksTableView());
			RegisterView(ViewType.MonitorArchiveStats,
				new Shell.Views.TableViews.Monitoring.ArchiveStats.ArchiveStatsTableView());
			RegisterView(ViewType.MonitorStorages, new Shell.Views.TableViews.Monitoring.Storages.StoragesTableView());
			RegisterView(ViewType.MonitorUserSessions,
				new Shell.Views.TableViews.Monitoring.UserSessions.UserSessionsTableView());
			RegisterView(ViewType.MonitorVideoWalls,
				new Shell.Views.TableViews.Monitoring.VideoWalls.VideoWallsTableView());

			RegisterView(ViewType.MonitorExternalServices,
				new Shell.Views.TableViews.Monitoring.ExternalServices.ExternalServicesTableView());

			RegisterView(ViewType.AuditJournalServers,
				new Shell.Views.TableViews.Audit.AuditJournalServers.AuditJournalServersTableView());

			RegisterView(ViewType.AuditJournalUsers,
				new Shell.Views.TableViews.Audit.AuditJournalUsers.AuditJournalUsersTableView());
		}

		/// <summary>
		/// Adds a view under viewType or replaces the one already registered there. A replacement
		/// takes the old view's slot in ViewCollection, so indexes the navigation already holds
		/// stay valid. The old view's control is disposed on leaving the using block, including on
		/// the early return.
		/// </summary>
		private void RegisterView(ViewType viewType, IView view)
		{
			if (_views.ContainsKey(viewType))
			{
				var oldView = _views[viewType];

				using (var oldViewControl = ((Control)oldView))
				{
					// The old view must still be in ViewCollection; the index found here is reused
					// for the new view.
					int viewIndex = _navigatableViewsControl.ViewCollection.Views.IndexOf(oldView);

					_views[viewType] = view;
					_navigatableViewsControl.ViewCollection.Views[viewIndex] = view;

					// Registers the new view's model under the same type, replacing the old view's
					// model. The "as" cast yields null when the model is not an ITableViewModel.
					MainViewModel.RegisterTableModel(viewType, view.Get(x => x.ViewModel) as ITableViewModel);

					// Only a replaced view that was active is activated again. Views in the
					// background are swapped without changing the active view model.
					if (_navigatableViewsControl.ViewCollection.ActiveView != oldView)
						return;

					_navigatableViewsControl.ViewCollection.ActivateView(view);

					// The reactivated view starts with an empty context list, so any context the
					// old view was opened with is not carried over.
					MainViewModel.SetActiveViewModel((ITableViewModel) view.ViewModel, new TableViewContext(new List<string>()));
				}
			}
			else
			{
				// Appended after whatever ViewCollection already holds, so its index is the number
				// of views that came before it.
				_views[viewType] = view;
				_navigatableViewsControl.ViewCollection.Views.Add(view);

				MainViewModel.RegisterTableModel(viewType, view.Get(x => x.ViewModel) as ITableViewModel);
			}
		}

		protected override void BindViewModel()
		{
			// Both sources are global objects, so UnbindViewModel must detach exactly these two
			// handlers.
			Globals.CurrentSession.DataChanged += ApplicationContextDataChanged;
			Globals.Events.RefreshRequested += Events_RefreshRequested;

			// Registers a null entry under ViewType.None. The ActiveViewType-to-index binding
			// below looks types up in _views, and a missing key there would throw
			// KeyNotFoundException.
			RegisterView(ViewType.None, null);
			// Runs after the None entry so each table view is appended after it. On later calls
			// every key already exists, so each view is rebuilt and its predecessor disposed.
			RegisterAllViews();

			// Runs once here for the initial set of views. Later refreshes come from the two event
			// handlers.
			MainViewModel.RefreshMonitoring();

			// Groups and items are added between SuspendBind and ResumeBind so the navigation bar
			// binds once, after the full set is present.
			_navigatableViewsControl.NavBarManager.SuspendBind();
			// Only the values of these keyed collections are added, in their enumeration order.
			foreach (var navBarViewModel in MainViewModel.NavBarGroupViewModels)
				_navigatableViewsControl.NavBarManager.NavigationGroups.Add(navBarViewModel.Value);

			foreach (var navBarViewModel in MainViewModel.NavBarItemViewModels)
				_navigatableViewsControl.NavBarManager.NavigationItems.Add(navBarViewModel.Value);

			_navigatableViewsControl.NavBarManager.ResumeBind(true);

			// F5 clicks _refresh in PerformOnKeyDown, so this binding also serves the keyboard
			// path.
			ControlBindings.AddCommandBinding(_refresh, MainViewModel.RefreshCommand);
			ControlBindings.AddCommandBinding(_backForward.Back, MainViewModel.GoBackCommand);
			ControlBindings.AddCommandBinding(_backForward.Forward, MainViewModel.GoForwardCommand);

			// Lets other subscribers of ViewChangRequested veto leaving the current view before
			// the navigation bar selection changes.
			_navigatableViewsControl.NavBarManager.SelectedItemChanging += NavigationView_SelectedItemChanging;
			// Keeps the navigation bar's Value tied to ActiveNavigationViewType.
			ControlBindings.AddNotifyPropertyChangedBinding(
				_navigatableViewsControl.NavBarManager, x => x.Value,
				MainViewModel, x => x.ActiveNavigationViewType);


			ControlBindings.AddCommandBinding(_exitOrganization, MainViewModel.ExitOrganizationModeCommand,
				BindingOptions.OneTimeToSource);

			// Converts ActiveViewType into a position in ViewCollection. Every value the view
			// model can set must have an entry in _views.
			ControlBindings.AddOneWayBinding(
				_navigatableViewsControl.ViewCollection, x => x.ActiveViewIndex,
				MainViewModel, x => x.ActiveViewType, x => _navigatableViewsControl.ViewCollection.Views.IndexOf(_views[x]));

			// The user menu button shows the current user's display name as its text.
			ControlBindings.AddBinding(_userInfo, x => x.Text, MainViewModel, x => x.UserDisplayName);

			// The Path subscription, the initial selection and focus are skipped in the designer.
			if (DesignMode) return;

			// Each change to Path rebuilds the whole breadcrumb through Path_ListChanged.
			MainViewModel.Path.ListChanged += Path_ListChanged;

			// Selects the first item that is both enabled and visible. If there is none, the
			// selection is set to null.
			_navigatableViewsControl.NavBarManager.SelectedItem
				= _navigatableViewsControl.NavBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);

			// Gives keyboard focus to the navigation area after the first selection is made.
			_navigatableViewsControl.Focus();
		}

		/// <summary>
		/// Handled the same way as a session data change: all views are rebuilt and monitoring is
		/// refreshed.
		/// </summary>
		private void Events_RefreshRequested(object sender, EventArgs e)
		{
			RegisterAllViews();
			MainViewModel.RefreshMonitoring();
		}

		/// <summary>
		/// Only detaches from the global session and events objects, which live beyond this view.
		/// </summary>
		protected override void UnbindViewModel()
		{
			Globals.CurrentSession.DataChanged -= ApplicationContextDataChanged;
			Globals.Events.RefreshRequested -= Events_RefreshRequested;
		}

		/// <summary>
		/// Keys handled by this view win over those of the active table view; anything left over
		/// goes to the base handling. A new KeyEventArgs is built for every call, so Handled set in
		/// one check is not seen by the next.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Backspace with focus inside the search box is not claimed here, so the active table
			// view gets it next, and then the base class.
			if (CanPerformOnKeyDown(new KeyEventArgs(keyData)))
			{
				PerformOnKeyDown(new KeyEventArgs(keyData));
				return true;
			}

			// Views that do not implement IInputEventPerformer give null and fall through to the
			// base handling.
			var inputEventPerformer = _navigatableViewsControl.ViewCollection.ActiveView as IInputEventPerformer;
			if (inputEventPerformer != null && inputEventPerformer.CanPerformOnKeyDown(new KeyEventArgs(keyData)))
			{
				inputEventPerformer.PerformOnKeyDown(new KeyEventArgs(keyData));
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// This handler is attached in the constructor, before a view model is bound. The IsBound
		/// check keeps text changes from reaching MainViewModel until then.
		/// </summary>
		private void _searchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
		{
			if (!IsBound) return;
			MainViewModel.SetSearchString(e.SearchString);
		}

		private void Path_ListChanged(object sender, ListChangedEventArgs e)
		{
			// The Select is deferred, so Path is read when SetItems enumerates it, not when the
			// event fires.
			var items = MainViewModel.Path.Select(x => new BreadCrumbItem {Text = x});
			_breadCrumb.SafeInvoke(() => _breadCrumb.SetItems(items));
		}

		private void NavigationView_SelectedItemChanging(object sender, NavBarItemChangingEventArgs e)
		{
			// A fresh args object is raised each time, so no result from an earlier request
			// carries over.
			var args = new ViewChangeRequestedEventArgs();

			Globals.Events.OnViewChangRequested(args);

			// One veto is enough to cancel the selection change.
			e.Cancel = !args.IsViewChangeAllowed;
		}

		/// <summary>
		/// Only the left button opens the tools menu. The menu is built on the first such click and
		/// reused after that.
		/// </summary>
		private void _info_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;

			if (_infoMenu == null)
			{
				_infoMenu = new DevExpress.Utils.Menu.DXPopupMenu();
				_infoMenu.MenuViewType = DevExpress.Utils.Menu.MenuViewType.Menu;
				_infoMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem { Caption = Resources.MainView_Setup_Wizard_Caption});
				_infoMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem { Caption = Resources.MainView_Configuration_import_Caption});
				_infoMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem { Caption = Resources.MainView_Configuration_import_database_Caption});
				_infoMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem { Caption = Resources.MainView_Settings_Caption});
				_infoMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem { Caption = Resources.MainView_AutomatedBackupConfiguratio_Caption});
				_infoMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem { Caption = Resources.MainView_SystemUpgrade_Caption});
				_infoMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem { Caption = Resources.MainView_UserManual_Caption});
				_infoMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem { Caption = Resources.MainView_About_Caption});

				// The menu is registered inside the null check, so later clicks add no duplicate
				// bindings.
				ControlBindings.Register(_infoMenu);

				// These indexes follow the order of the Add calls above. Reordering or inserting
				// an item requires shifting the bindings to match.
				ControlBindings.AddCommandBinding(_infoMenu.Items[0], MainViewModel.SetupWizardCommand);
				ControlBindings.AddCommandBinding(_infoMenu.Items[1], MainViewModel.ImportConfigurationFromXmlCommand);
				ControlBindings.AddCommandBinding(_infoMenu.Items[2], MainViewModel.ImportConfigurationFromSqliteCommand);
				ControlBindings.AddCommandBinding(_infoMenu.Items[3], MainViewModel.SettingsCommand);
				ControlBindings.AddCommandBinding(_infoMenu.Items[4], MainViewModel.AutomatedBackupConfigurationCommand);
				// The upgrade item is the only menu item bound with OneTimeToSource.
				ControlBindings.AddCommandBinding(_infoMenu.Items[5], MainViewModel.SystemUpgradeCommand,
					BindingOptions.OneTimeToSource);
				ControlBindings.AddCommandBinding(_infoMenu.Items[6], MainViewModel.ShowUserManualCommand);
				ControlBindings.AddCommandBinding(_infoMenu.Items[7], MainViewModel.AboutCommand);
			}

			// This handler is attached only to _info, so sender is that button.
			var activeControl = (Control)sender;

			// Places the menu's top-left corner one pixel below the button. For example, a
			// 24-pixel-high button gives y = 25.
			var location = new System.Drawing.Point(0, activeControl.Height + 1);

			// A skin menu manager is created for each show, using the default look and feel.
			_infoMenu.Show(
				new DevExpress.Utils.Menu.SkinMenuManager(DevExpress.LookAndFeel.UserLookAndFeel.Default),
				activeControl,
				location);
		}

		/// <summary>
		/// Same lazy build-once pattern as the tools menu, here for the profile, password and
		/// logoff items.
		/// </summary>
		private void _userInfo_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;

			// Built only once, like _infoMenu, so its bindings are added a single time.
			if (_userInfoMenu == null)
			{
				_userInfoMenu = new DevExpress.Utils.Menu.DXPopupMenu();
				_userInfoMenu.MenuViewType = DevExpress.Utils.Menu.MenuViewType.Menu;
				_userInfoMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem { Caption = Resources.MainView_EditProfile});
				_userInfoMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem { Caption = Resources.MainView_ChangePassword});
				_userInfoMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem { Caption = Resources.MainView_Logoff});

				ControlBindings.Register(_userInfoMenu);

				// The indexes match the order in which the three items were added.
				ControlBindings.AddCommandBinding(_userInfoMenu.Items[0], MainViewModel.EditCurrentUserProfileCommand);
				ControlBindings.AddCommandBinding(_userInfoMenu.Items[1], MainViewModel.ChangeCurrentUserPasswordCommand);
				ControlBindings.AddCommandBinding(_userInfoMenu.Items[2], MainViewModel.LogoffCurrentUserCommand);
			}

			var activeControl = (Control)sender;
			// Same placement as the tools menu: one pixel below the button's bottom edge.
			var location = new System.Drawing.Point(0, activeControl.Height + 1);

			_userInfoMenu.Show(
				new DevExpress.Utils.Menu.SkinMenuManager(DevExpress.LookAndFeel.UserLookAndFeel.Default),
				activeControl,
				location);
		}

		#region Form Designer

		/// <summary>
		/// Holds designer-created components. Dispose frees them before base disposal.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Components are freed only on explicit disposal (disposing true); base.Dispose runs in
		/// both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the header with layout taken from resources. _topTableLayoutPanel places
		/// back/forward in column 0, the breadcrumb in 1, exit-organization in 2, user info in 3,
		/// refresh in 4, search in 5 and the tools button in 6. Each control sits in its own small
		/// table at cell (1,1). The two MouseClick handlers for the menus are attached here. Layout
		/// stays suspended until every control is added.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
			this._topPanel = new Garvanex.Controls.Controls.GarvanexPanel();
			this._topTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._backForwardTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._backForward = new Garvanex.Shell.Views.MainView.Controls.BackForwardControl();
			this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._breadCrumb = new Garvanex.Shell.Views.MainView.Controls.BreadCrumbControl();
			this.garvanexTableLayoutPanel2 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._exitOrganization = new Garvanex.Controls.Controls.GarvanexHeaderIconButton();
			this.garvanexTableLayoutPanel3 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._refresh = new Garvanex.Controls.Controls.GarvanexHeaderIconButton();
			this.garvanexTableLayoutPanel4 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._searchControl = new Garvanex.Controls.Controls.GarvanexSearchControl();
			this.garvanexTableLayoutPanel5 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._info = new Garvanex.Controls.Controls.GarvanexHeaderIconButton();
			this._tableLayoutUserInfo = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._userInfo = new Garvanex.Controls.Controls.GarvanexHeaderIconButton();
			this._navigatableViewsControl = new Garvanex.Views.NavigatableViewsControl();
			((System.ComponentModel.ISupportInitialize)(this._topPanel)).BeginInit();
			this._topPanel.SuspendLayout();
			this._topTableLayoutPanel.SuspendLayout();
			this._backForwardTable.SuspendLayout();
			this.garvanexTableLayoutPanel1.SuspendLayout();
			this.garvanexTableLayoutPanel2.SuspendLayout();
			this.garvanexTableLayoutPanel3.SuspendLayout();
			this.garvanexTableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._searchControl.Properties)).BeginInit();
			this.garvanexTableLayoutPanel5.SuspendLayout();
			this._tableLayoutUserInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// _topPanel
			// 
			this._topPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_topPanel.Appearance.BackColor")));
			this._topPanel.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._topPanel, "_topPanel");
			this._topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._topPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
			this._topPanel.Controls.Add(this._topTableLayoutPanel);
			this._topPanel.Name = "_topPanel";
			// 
			// _topTableLayoutPanel
			// 
			resources.ApplyResources(this._topTableLayoutPanel, "_topTableLayoutPanel");
			this._topTableLayoutPanel.Controls.Add(this._backForwardTable, 0, 0);
			this._topTableLayoutPanel.Controls.Add(this.garvanexTableLayoutPanel1, 1, 0);
			this._topTableLayoutPanel.Controls.Add(this.garvanexTableLayoutPanel2, 2, 0);
			this._topTableLayoutPanel.Controls.Add(this.garvanexTableLayoutPanel3, 4, 0);
			this._topTableLayoutPanel.Controls.Add(this.garvanexTableLayoutPanel4, 5, 0);
			this._topTableLayoutPanel.Controls.Add(this.garvanexTableLayoutPanel5, 6, 0);
			this._topTableLayoutPanel.Controls.Add(this._tableLayoutUserInfo, 3, 0);
			this._topTableLayoutPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolBar;
			this._topTableLayoutPanel.Name = "_topTableLayoutPanel";
			// 
			// _backForwardTable
			// 
			resources.ApplyResources(this._backForwardTable, "_backForwardTable");
			this._backForwardTable.Controls.Add(this._backForward, 1, 1);
			this._backForwardTable.Name = "_backForwardTable";
			// 
			// _backForward
			// 
			resources.ApplyResources(this._backForward, "_backForward");
			this._backForward.BackColor = System.Drawing.Color.Transparent;
			this._backForward.Name = "_backForward";
			// 
			// garvanexTableLayoutPanel1
			// 
			resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
			this.garvanexTableLayoutPanel1.Controls.Add(this._breadCrumb, 1, 1);
			this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
			// 
			// _breadCrumb
			// 
			this._breadCrumb.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_breadCrumb.Appearance.BackColor")));
			this._breadCrumb.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._breadCrumb, "_breadCrumb");
			this._breadCrumb.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this._breadCrumb.LookAndFeel.UseDefaultLookAndFeel = false;
			this._breadCrumb.Name = "_breadCrumb";
			// 
			// garvanexTableLayoutPanel2
			// 
			resources.ApplyResources(this.garvanexTableLayoutPanel2, "garvanexTableLayoutPanel2");
			this.garvanexTableLayoutPanel2.Controls.Add(this._exitOrganization, 1, 1);
			this.garvanexTableLayoutPanel2.Name = "garvanexTableLayoutPanel2";
			// 
			// _exitOrganization
			// 
			this._exitOrganization.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_exitOrganization.Appearance.DisabledImage")));
			this._exitOrganization.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_exitOrganization.Appearance.ForeColor")));
			this._exitOrganization.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_exitOrganization.Appearance.HoverImage")));
			this._exitOrganization.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_exitOrganization.Appearance.Image")));
			this._exitOrganization.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_exitOrganization.Appearance.PressedImage")));
			resources.ApplyResources(this._exitOrganization, "_exitOrganization");
			this._exitOrganization.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HeaderFlat;
			this._exitOrganization.DialogResult = System.Windows.Forms.DialogResult.None;
			this._exitOrganization.Image = global::Garvanex.Shell.Properties.Images.icon_16_exit_organization;
			this._exitOrganization.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this._exitOrganization.IndentBetweenImageAndText = 5;
			this._exitOrganization.Inflate = 0;
			this._exitOrganization.IsRounded = false;
			this._exitOrganization.Name = "_exitOrganization";
			// 
			// garvanexTableLayoutPanel3
			// 
			resources.ApplyResources(this.garvanexTableLayoutPanel3, "garvanexTableLayoutPanel3");
			this.garvanexTableLayoutPanel3.Controls.Add(this._refresh, 1, 1);
			this.garvanexTableLayoutPanel3.Name = "garvanexTableLayoutPanel3";
			// 
			// _refresh
			// 
			this._refresh.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this._refresh.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.DisabledImage")));
			this._refresh.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_refresh.Appearance.ForeColor")));
			this._refresh.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.HoverImage")));
			this._refresh.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.Image")));
			this._refresh.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_refresh.Appearance.PressedImage")));
			this._refresh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._refresh.DialogResult = System.Windows.Forms.DialogResult.None;
			this._refresh.Image = global::Garvanex.Shell.Properties.Images.icon_16_refresh;
			this._refresh.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this._refresh.Inflate = 2;
			this._refresh.IsRounded = true;
			resources.ApplyResources(this._refresh, "_refresh");
			this._refresh.Name = "_refresh";
			// 
			// garvanexTableLayoutPanel4
			// 
			resources.ApplyResources(this.garvanexTableLayoutPanel4, "garvanexTableLayoutPanel4");
			this.garvanexTableLayoutPanel4.Controls.Add(this._searchControl, 1, 1);
			this.garvanexTableLayoutPanel4.Name = "garvanexTableLayoutPanel4";
			// 
			// _searchControl
			// 
			this._searchControl.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HeaderFlat;
			this._searchControl.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HeaderFlat;
			resources.ApplyResources(this._searchControl, "_searchControl");
			this._searchControl.Name = "_searchControl";
			this._searchControl.Properties.AutoHeight = ((bool)(resources.GetObject("_searchControl.Properties.AutoHeight")));
			this._searchControl.Properties.Image = this._searchControl.ImageInactive;
			this._searchControl.Properties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._searchControl.Properties.NullValuePrompt = resources.GetString("_searchControl.Properties.NullValuePrompt");
			this._searchControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("_searchControl.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// garvanexTableLayoutPanel5
			// 
			resources.ApplyResources(this.garvanexTableLayoutPanel5, "garvanexTableLayoutPanel5");
			this.garvanexTableLayoutPanel5.Controls.Add(this._info, 1, 1);
			this.garvanexTableLayoutPanel5.Name = "garvanexTableLayoutPanel5";
			// 
			// _info
			// 
			this._info.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this._info.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_info.Appearance.DisabledImage")));
			this._info.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_info.Appearance.ForeColor")));
			this._info.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_info.Appearance.HoverImage")));
			this._info.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_info.Appearance.Image")));
			this._info.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_info.Appearance.PressedImage")));
			this._info.DialogResult = System.Windows.Forms.DialogResult.None;
			this._info.Image = ((System.Drawing.Image)(resources.GetObject("_info.Image")));
			this._info.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this._info.Inflate = 0;
			this._info.IsRounded = false;
			resources.ApplyResources(this._info, "_info");
			this._info.Name = "_info";
			this._info.MouseClick += new System.Windows.Forms.MouseEventHandler(this._info_MouseClick);
			// 
			// _tableLayoutUserInfo
			// 
			resources.ApplyResources(this._tableLayoutUserInfo, "_tableLayoutUserInfo");
			this._tableLayoutUserInfo.Controls.Add(this._userInfo, 1, 1);
			this._tableLayoutUserInfo.Name = "_tableLayoutUserInfo";
			// 
			// _userInfo
			// 
			this._userInfo.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_userInfo.Appearance.DisabledImage")));
			this._userInfo.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("_userInfo.Appearance.ForeColor")));
			this._userInfo.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_userInfo.Appearance.HoverImage")));
			this._userInfo.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_userInfo.Appearance.Image")));
			this._userInfo.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_userInfo.Appearance.PressedImage")));
			resources.ApplyResources(this._userInfo, "_userInfo");
			this._userInfo.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.HeaderFlat;
			this._userInfo.DialogResult = System.Windows.Forms.DialogResult.None;
			this._userInfo.Image = global::Garvanex.Shell.Properties.Images.icon_16_users;
			this._userInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this._userInfo.IndentBetweenImageAndText = 5;
			this._userInfo.Inflate = 0;
			this._userInfo.IsRounded = false;
			this._userInfo.Name = "_userInfo";
			this._userInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this._userInfo_MouseClick);
			// 
			// _navigatableViewsControl
			// 
			this._navigatableViewsControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_navigatableViewsControl.Appearance.BackColor")));
			this._navigatableViewsControl.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._navigatableViewsControl, "_navigatableViewsControl");
			this._navigatableViewsControl.Name = "_navigatableViewsControl";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._navigatableViewsControl);
			this.Controls.Add(this._topPanel);
			this.Name = "MainView";
			((System.ComponentModel.ISupportInitialize)(this._topPanel)).EndInit();
			this._topPanel.ResumeLayout(false);
			this._topTableLayoutPanel.ResumeLayout(false);
			this._topTableLayoutPanel.PerformLayout();
			this._backForwardTable.ResumeLayout(false);
			this._backForwardTable.PerformLayout();
			this.garvanexTableLayoutPanel1.ResumeLayout(false);
			this.garvanexTableLayoutPanel1.PerformLayout();
			this.garvanexTableLayoutPanel2.ResumeLayout(false);
			this.garvanexTableLayoutPanel2.PerformLayout();
			this.garvanexTableLayoutPanel3.ResumeLayout(false);
			this.garvanexTableLayoutPanel3.PerformLayout();
			this.garvanexTableLayoutPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._searchControl.Properties)).EndInit();
			this.garvanexTableLayoutPanel5.ResumeLayout(false);
			this.garvanexTableLayoutPanel5.PerformLayout();
			this._tableLayoutUserInfo.ResumeLayout(false);
			this._tableLayoutUserInfo.PerformLayout();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Hosts both the navigation bar manager and the ViewCollection, which the registration,
		/// binding and key-handling code all go through.
		/// </summary>
		private Garvanex.Views.NavigatableViewsControl _navigatableViewsControl;
		private Garvanex.Controls.Controls.GarvanexPanel _topPanel;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _topTableLayoutPanel;
		private Garvanex.Shell.Views.MainView.Controls.BreadCrumbControl _breadCrumb;
		private Garvanex.Shell.Views.MainView.Controls.BackForwardControl _backForward;
		private Garvanex.Controls.Controls.GarvanexSearchControl _searchControl;
		private Garvanex.Controls.Controls.GarvanexHeaderIconButton _info;
		private Garvanex.Controls.Controls.GarvanexHeaderIconButton _refresh;
		private Garvanex.Controls.Controls.GarvanexHeaderIconButton _exitOrganization;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _backForwardTable;
		/// <summary>
		/// The five numbered panels each wrap one header control at cell (1,1) to place it within
		/// its column.
		/// </summary>
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel2;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel3;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel4;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel5;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _tableLayoutUserInfo;
		private Garvanex.Controls.Controls.GarvanexHeaderIconButton _userInfo;


		#endregion
	}
}
