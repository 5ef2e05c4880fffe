/*
 * Hosts a server auto-discovery wizard in a dialog. The constructor builds one table of grid views
 * and one of page views, each holding a factory. Initialize then creates each view once, adds it
 * to a pane and stores its view model in the matching map on ServerAutoDiscoveryViewModel. Page
 * views go to ViewCollection1 in the upper split panel and grid views to ViewCollection2 in the
 * lower one, and the nav bar gets one item per page. On load, BindViewModel wires events and
 * bindings, and then the scan starts at once. When the view model raises a view change, the
 * matching prebuilt view is activated and its view model is passed back through the event
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CentralServer;

using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.NavBar;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Pages.ServerParameters;
using Garvanex.Views;
using Garvanex.Views.Grids;

using Images = Garvanex.Shell.Properties.Images;
using ServerAutoDiscoveryViewResources = Garvanex.Shell.Properties.Resources;
using ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    public partial class ServerAutoDiscoveryView : DialogControlBase, IDialogView
    {
        #region Enums

        /// <summary>
        /// Only one group exists, so every nav bar item built in Initialize goes into Default.
        /// </summary>
        enum ServerSearchWizardPageGroupType
        {
            Default,
        }

        #endregion

        #region Fields

        /// <summary>
        /// Wraps NavigationView, so it can only be created after InitializeComponent has built that
        /// control.
        /// </summary>
        readonly GarvanexNavBarManager _navBarManager;

        /// <summary>
        /// Initialize adds each group to the nav bar, and every page item points at the Default
        /// entry.
        /// </summary>
        readonly IDictionary<ServerSearchWizardPageGroupType, NavBarGroupViewModel> _navBarGroups = new Dictionary<ServerSearchWizardPageGroupType, NavBarGroupViewModel>
        {
            {
                ServerSearchWizardPageGroupType.Default,
                new NavBarGroupViewModel
                {
                    Image = Images.icon_16_add,
                    Text = ServerAutoDiscoveryViewResources.ServerAutoDiscoveryView_Text,
                }
            },
        };

        /// <summary>
        /// Grid views keyed by type; Initialize puts them into ViewCollection2, and
        /// ViewModel_ActiveGridViewChanged looks them up here.
        /// </summary>
        readonly Dictionary<ServerAutoDiscoveryGridViewType, ViewInfo> _gridViewInfos;

        /// <summary>
        /// Page views keyed by type; Initialize puts them into ViewCollection1 and lists each one
        /// as a nav bar item.
        /// </summary>
        readonly Dictionary<ServerAutoDiscoveryViewType, ViewInfo> _viewInfos;

        #endregion

        #region Constructors

        public ServerAutoDiscoveryView()
        {
            // Must run first: NavigationView, the view collections and the buttons used below are
            // created here.
            InitializeComponent();
            _navBarManager = new GarvanexNavBarManager(NavigationView);
            _okButton.Text = ServerAutoDiscoveryViewResources.ServerAutoDiscoveryView_OkButton_Text;
            NavigationView.OptionsNavPane.ShowOverflowButton = false;
            NavigationView.OptionsNavPane.ShowOverflowPanel = false;
            NavigationView.OptionsNavPane.ShowSplitter = false;
            _navBarManager.ShowGroupsInFooter = false;
            
            // Assigned before the tables are built because the activator lambdas read ViewModel
            // when they run, which happens inside Initialize.
            ViewModel = new ServerAutoDiscoveryViewModel();

            // Running the FoundServers activator also stores the new grid view model in
            // ViewModel.FoundDevicesGridViewModel, so that property is set only once the view is
            // created.
            _gridViewInfos = new Dictionary<ServerAutoDiscoveryGridViewType, ViewInfo>
            {
                {
                    ServerAutoDiscoveryGridViewType.FoundServers,
                    new ViewInfo
                    {
                        Activator = () => new ViewWrapper
                                {
                                    View = new FoundServersGridView(ViewModel.FoundDevicesGridViewModel = new FoundServersGridViewModel(ViewModel)),
                                    Caption = ServerAutoDiscoveryViewResources.ServerAutoDiscoveryView_FoundServers_Caption,
                                    ViewHeaderControlMode = ViewHeaderControlMode.FocusedView,
                                    IsFormWrapper = false
                                },
                        Image = ImageHelper.GetImage16(ImageType.GarvanexServer),
                        Text = ServerAutoDiscoveryViewResources.ServerAutoDiscoveryView_FoundServers_Text
                    }
                },
            };

            // The page view model receives the dialog's view model so the page can share its
            // state.
            _viewInfos = new Dictionary<ServerAutoDiscoveryViewType, ViewInfo>
            {
                {
                    ServerAutoDiscoveryViewType.ServerParameters,
                    new ViewInfo
                    {
                        Activator = () => new ViewWrapper
                                {
                                    View = new FoundServerParametersView
                                    {
                                        ViewModel = new FoundServerParametersViewModel(ViewModel)
                                    },
                                    Caption = ServerAutoDiscoveryViewResources.ServerAutoDiscoveryView_ServerParameters_Caption,
                                    ViewHeaderControlMode = ViewHeaderControlMode.LiveView,
                                    IsFormWrapper = false
                                },
                        Image = ImageHelper.GetImage16(ResourceType.ConfigurationServer),
                        Text = ServerAutoDiscoveryViewResources.ServerAutoDiscoveryView_ServerParameters_Text
                    }
                }
            };

            // Needs both tables and ViewModel to be set, so it stays last in the constructor.
            Initialize();
        }

        #endregion

        #region Properties

        #region IView Members

        /// <summary>
        /// Only the constructor assigns this, and the view model is never swapped afterwards.
        /// </summary>
        public ServerAutoDiscoveryViewModel ViewModel { get; private set; }

        object IView.ViewModel
        {
            get { return ViewModel; }
            // Values set through IView are ignored, so the view model created in the constructor
            // stays in place.
            set { }
        }

        #endregion

        #region IDialogView Members

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return ViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            // No button is exposed here; _okButton and _cancelButton get command bindings in
            // BindViewModel instead.
            get { return null; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return null; }
        }

        #endregion

        #endregion

        #region Event Handling Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skips the bindings and the automatic scan in the designer, where the view model's
            // commands would otherwise run.
            if (DesignMode) return;

            BindViewModel();

            // The scan starts as soon as the view loads, without the user pressing the start
            // button.
            ViewModel.StartScanCommand.Execute(null);
        }

        #endregion

        #region Methods

        void BindViewModel()
        {
            ViewModel.ActiveViewChanged += ViewModel_ActiveViewChanged;
            ViewModel.ActiveGridViewChanged += ViewModel_ActiveGridViewChanged;

            // Ties the nav bar's selected Value to ActiveServerAutoDiscoveryViewType. Each item's
            // Value is a ServerAutoDiscoveryViewType, set in Initialize.
            ControlBindings.AddNotifyPropertyChangedBinding(_navBarManager, x => x.Value, ViewModel, x => x.ActiveServerAutoDiscoveryViewType);

            ControlBindings.AddCommandBinding(_buttonStart, ViewModel.StartScanCommand);
            ControlBindings.AddCommandBinding(_buttonStop, ViewModel.CancelScanCommand);

            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);

            ControlBindings.AddBinding(_progressBar, x => x.EditValue, ViewModel, x => x.Progress);
            ControlBindings.AddBinding(_labelInfo1, x => x.Text, ViewModel, x => x.Info);

            // Exactly one row is visible at a time: the start row while idle, and the progress row
            // with the stop button while IsSearching is true. NoRedraw keeps the swap from
            // painting in between.
            ControlBindings.AddActionBinding(this, ViewModel, x => x.IsSearching, (v, vm) =>
            {
                using(this.NoRedraw())
                {
                    _startButtonTableLayout.Visible = !vm.IsSearching;
                    _progressTableLayout.Visible = vm.IsSearching;
                }
            });

            // First throws if no nav bar item is enabled.
            _navBarManager.SelectedItem = _navBarManager.NavigationItems.First(x => x.IsEnabled);
        }

        void ViewModel_ActiveGridViewChanged(object sender, ViewChangedEventArgs<ServerAutoDiscoveryGridViewType> e)
        {
            // The indexer throws for a type missing from _gridViewInfos; a null view is handled
            // below.
            var view = _gridViewInfos[e.ViewType].View;
            ViewCollection2.ActivateView(view);
            // The event's raiser receives the shown view's view model, or null if there is no
            // view.
            e.ViewModel = view == null ? null : view.ViewModel;
        }

        void ViewModel_ActiveViewChanged(object sender, ViewChangedEventArgs<ServerAutoDiscoveryViewType> e)
        {
            var view = _viewInfos[e.ViewType].View;
            ViewCollection1.ActivateView(view);
            // The header shows the text of the active page, not a separate caption.
            _header.Text = _viewInfos[e.ViewType].Text;
            e.ViewModel = view == null ? null : view.ViewModel;
        }

        void Initialize()
        {
            // Each grid view is created exactly once here. The cast throws if its view model does
            // not implement IValidatableGridViewModel.
            foreach (var serverAutoDiscoveryGridViewType in _gridViewInfos.Keys)
            {
                var viewInfo = _gridViewInfos[serverAutoDiscoveryGridViewType];
                viewInfo.CreateView();
                ViewCollection2.Views.Add(viewInfo.View);
                ViewModel.GridViewModelMap[serverAutoDiscoveryGridViewType] = (IValidatableGridViewModel)viewInfo.View.ViewModel;
            }

            foreach (var viewType in _viewInfos.Keys)
            {
                var viewInfo = _viewInfos[viewType];
                viewInfo.CreateView();
                ViewCollection1.Views.Add(viewInfo.View);
                // The cast throws if a page view's view model does not derive from
                // ServerAutoDiscoveryPageViewModel.
                ViewModel.ViewModelMap[viewType] = (ServerAutoDiscoveryPageViewModel)viewInfo.View.ViewModel;
            }

            // Binding is suspended while groups and items are cleared and refilled, so the nav bar
            // is not updated for each partial change.
            _navBarManager.SuspendBind();
            _navBarManager.NavigationGroups.Clear();
            _navBarManager.NavigationItems.Clear();
            foreach (var navBarGroup in _navBarGroups)
            {
                _navBarManager.NavigationGroups.Add(navBarGroup.Value);
            }

            foreach (var view in _viewInfos)
            {
                // Value holds the page type key, which is what the binding to
                // ActiveServerAutoDiscoveryViewType reads and writes.
                var navBarItemViewModel = new NavBarItemViewModel
                {
                    Value = view.Key,
                    Image = view.Value.Image,
                    Text = view.Value.Text,
                    Group = _navBarGroups[ServerSearchWizardPageGroupType.Default]
                };
                _navBarManager.NavigationItems.Add(navBarItemViewModel);
            }
            _navBarManager.ResumeBind(true);
        }

        #endregion
    }
}
