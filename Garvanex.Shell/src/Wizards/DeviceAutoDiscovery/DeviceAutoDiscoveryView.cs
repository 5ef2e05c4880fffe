/*
 * Hosts the device auto-discovery dialog: upper page views (device parameters, channel settings)
 * go in ViewCollection1, and lower grid views (discovered devices, channels) go in
 * ViewCollection2. Each view is built once through its ViewInfo activator in Initialize, and its
 * view model is registered in the ViewModel's maps. The nav bar lists one item per page, and the
 * manager's Value is bound to ViewModel.ActiveViewType. The ViewModel raises ActiveViewChanged and
 * ActiveGridViewChanged; the view answers by activating the matching view and passing back that
 * view's model. StateChanged recomputes which nav items are visible and enabled, and moves the
 * selection off an item that can no longer be used.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Grids;
using Garvanex.Shell.Views.Wizards.FindAndReplace;
using Garvanex.Views;
using Garvanex.Views.Grids;
using Garvanex.Controls.NavBar;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids.Commands;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.DeviceParameters;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.ChannelSettings;
using Garvanex.Shell.Helpers;

#endregion

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery
{
    public partial class DeviceAutoDiscoveryView : DialogControlBase, IDialogView
    {
        #region Fields

        /// <summary>
        /// Grid views keyed by grid type. Their activators also store the created grid view models
        /// on ViewModel, and Initialize puts the views in ViewCollection2.
        /// </summary>
        private readonly Dictionary<DeviceAutoDiscoveryGridViewType, ViewInfo> _gridViewInfos;
        private readonly GarvanexNavBarManager _navBarManager;
        /// <summary>
        /// Page views keyed by page type, each shown as one nav bar item. Their optional
        /// IsVisibleDelegate and IsEnabledDelegate are evaluated in RespondStateChanged.
        /// </summary>
        private readonly Dictionary<DeviceAutoDiscoveryViewType, ViewInfo> _viewInfos;
        /// <summary>
        /// Holds only the Default group, and Initialize places every nav item in that group.
        /// </summary>
        private readonly IDictionary<DeviceAutoDiscoveryPageGroupType, NavBarGroupViewModel> _navBarGroups = new Dictionary<DeviceAutoDiscoveryPageGroupType, NavBarGroupViewModel>();

        public DeviceAutoDiscoveryViewModel ViewModel { get; private set; }

        #endregion

        #region Implementation of IView

        /// <summary>
        /// The setter discards assigned values, so the view model created in the constructor cannot
        /// be replaced through IView.
        /// </summary>
        object IView.ViewModel
        {
            get { return (object) ViewModel; }
            set {  }
        }

        #endregion

        #region Implementation of IDialogView

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return (IDialogViewModel) ViewModel; }
        }

        /// <summary>
        /// No accept or cancel button is exposed here; _okButton and _cancelButton are wired to
        /// OkCommand and CancelCommand by command bindings in BindViewModel.
        /// </summary>
        IButtonControl IDialogView.AcceptButton
        {
            get { return null; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return null; }
        }

        #endregion

        #region Construction and Destruction

        public DeviceAutoDiscoveryView()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, because the manager wraps the NavigationView
            // instance created there.
            _navBarManager = new GarvanexNavBarManager(NavigationView);

            _okButton.Text = Garvanex.Shell.Properties.Resources.DeviceAutoDiscoveryView_OkButtonText;
            NavigationView.OptionsNavPane.ShowOverflowButton = false;
            NavigationView.OptionsNavPane.ShowOverflowPanel = false;
            NavigationView.OptionsNavPane.ShowSplitter = false;
            _navBarManager.ShowGroupsInFooter = false;

            // The activators below capture the ViewModel property, and they run in Initialize. The
            // view model therefore has to exist before Initialize is called.
            ViewModel = new DeviceAutoDiscoveryViewModel();

            _navBarGroups.Add(DeviceAutoDiscoveryPageGroupType.Default, new NavBarGroupViewModel
                                                                            {
                                                                                Image = Images.icon_16_add,
                                                                                Text = Garvanex.Shell.Properties.Resources.DeviceAutoDiscoveryView_NavBarGroup_Text                                                                                
                                                                            });

_gridViewInfos = new Dictionary<DeviceAutoDiscoveryGridViewType, ViewInfo>
                                        {
                                            {
                                                DeviceAutoDiscoveryGridViewType.DiscoveredDevices, new ViewInfo
                                                                                                  {
                                                                                                      Image = ImageHelper.GetImage16(ImageType.Device),
                                                                                                      Text =  Garvanex.Shell.Properties.Resources.DeviceAutoDiscoveryView_DiscoveredDevices_Text,
                                                                                                      Activator = () =>
                                                                                                                      {
                                                                                                                          // The grid view model is stored on ViewModel first
                                                                                                                          // and then handed to the grid, so both refer to the
                                                                                                                          // same instance.
                                                                                                                          ViewModel.FoundDevicesGridViewModel = new Grids.FoundDevicesGridViewModel(ViewModel);
																														  var grid = new Grids.FoundDevicesGridView(ViewModel.FoundDevicesGridViewModel);																														  
																														  return new ViewWrapper{View = grid,
																														                        Caption = Garvanex.Shell.Properties.Resources.DeviceAutoDiscoveryView_DiscoveredDevices_Caption,
																																				ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Filter,
																																				IsFormWrapper = false};
                                                                                                                      }
                                                                                                  }
                                            },
											{
                                                DeviceAutoDiscoveryGridViewType.Channels, new ViewInfo
                                                                                                  {
                                                                                                      Image = ImageHelper.GetImage16(ResourceType.Array),
                                                                                                      Text =  Garvanex.Shell.Properties.Resources.DeviceAutoDiscoveryView_Channels_Text,
                                                                                                      Activator = () =>
                                                                                                          {
																													      // Same pattern as the discovered-devices grid: the
																													      // grid and ViewModel.ChannelsGridViewModel share one
																													      // view model instance.
																													      var viewModel = new Grids.ChannelsGridViewModel(ViewModel);
																														  var view = new Grids.ChannelsGridView(viewModel);
                                                                                                                          ViewModel.ChannelsGridViewModel = viewModel;
																														  return new ViewWrapper
																														             {
																														                 View = view,
																														                 Caption = Garvanex.Shell.Properties.Resources.DeviceAutoDiscoveryView_Channels_Caption,
																																		 ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Filter,
																																		 IsFormWrapper = false
																														             };
                                                                                                          }
                                                                                                  }
                                            }											
                                        };

            // The ChannelSettings page is visible and enabled only when ViewModel.FoundChannels
            // has at least one entry. With zero channels its nav item is hidden and disabled.
            // DeviceParameters sets no delegates, so RespondStateChanged always treats it as
            // visible and enabled.
            _viewInfos = new Dictionary<DeviceAutoDiscoveryViewType, ViewInfo>
                          {
                              {
                                  DeviceAutoDiscoveryViewType.DeviceParameters,
                                  new ViewInfo
                                      {
                                          Image = ImageHelper.GetImage16(ResourceType.SwitchDevice),
                                          Text =  Garvanex.Shell.Properties.Resources.DeviceAutoDiscoveryView_DeviceParameters_Text,
                                          Activator = () => new ViewWrapper
                                                               {
                                                                   View = new DeviceParametersView(new DeviceParametersViewModel(ViewModel)),
                                                                   Caption = Garvanex.Shell.Properties.Resources.DeviceAutoDiscoveryView_DeviceParameters_Caption,
                                                                   ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.NavigationUp,
                                                                   IsFormWrapper = false
                                                               }
                                      }
                              },
							  {
                                  DeviceAutoDiscoveryViewType.ChannelSettings,
                                  new ViewInfo
                                      {
                                          Image = ImageHelper.GetImage16(ResourceType.Array),
                                          Text =  Garvanex.Shell.Properties.Resources.DeviceAutoDiscoveryView_ChannelSettings_Text,
                                          Activator = () => new ViewWrapper
                                                               {
                                                                   View = new ChannelsView(new ChannelsViewModel(ViewModel)),
                                                                   Caption = Garvanex.Shell.Properties.Resources.DeviceAutoDiscoveryView_ChannelSettings_Caption,
                                                                   ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.NavigationUp,
                                                                   IsFormWrapper = false
                                                               },
										IsVisibleDelegate = () => ViewModel.FoundChannels.Count > 0,
										IsEnabledDelegate = () => ViewModel.FoundChannels.Count > 0
                                      }
                              }
                          };

            // Runs last, because Initialize enumerates both dictionaries and _navBarGroups, all
            // filled above.
            Initialize();
        }

        #endregion

        #region Methods

        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            RespondStateChanged();
        }

        /// <summary>
        /// Called on load and on every ViewModel.StateChanged, so nav item state follows the
        /// current data.
        /// </summary>
        private void RespondStateChanged()
        {
            foreach (var item in _navBarManager.NavigationItems.Cast<NavBarItemViewModel>())
            {
                // The cast is valid because Initialize adds nav items only from _viewInfos, with
                // the dictionary key as each item's Value.
                var reportViewType = (DeviceAutoDiscoveryViewType) item.Value;
                // A null delegate counts as true. Only pages that set a delegate can be hidden or
                // disabled.
                item.IsVisible = _viewInfos[reportViewType].IsVisibleDelegate == null || _viewInfos[reportViewType].IsVisibleDelegate();
                item.IsEnabled = _viewInfos[reportViewType].IsEnabledDelegate == null || _viewInfos[reportViewType].IsEnabledDelegate();
            }

            if (_navBarManager.SelectedItem != null)
            {
                if (!_navBarManager.SelectedItem.IsVisible || !_navBarManager.SelectedItem.IsEnabled)
                {
                    // For example, if ChannelSettings is selected and FoundChannels becomes empty,
                    // the selection moves to the first usable item, such as DeviceParameters. If
                    // no item is usable, the selection becomes null.
                    _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
                }
            }
        }

        /// <summary>
        /// Bindings are made here rather than in the constructor, and they are skipped in the
        /// designer, where the ViewModel's runtime behaviour should not run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (DesignMode)
                return;

            BindViewModel();

            // Item states are computed before the initial selection, so the FirstOrDefault below
            // skips pages that start out hidden or disabled.
            RespondStateChanged();

            // This runs after BindViewModel, so the event handlers and the Value/ActiveViewType
            // binding already exist when the first item is selected.
            _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
        }

        private void BindViewModel()
        {
            // Subscribed before the nav bar binding is created, so any view switch caused by that
            // binding already reaches the handlers.
            ViewModel.ActiveViewChanged += ViewModel_ActiveViewChanged;
            ViewModel.ActiveGridViewChanged += ViewModel_ActiveGridViewChanged;

            ViewModel.StateChanged += ViewModel_StateChanged;

            ControlBindings.AddNotifyPropertyChangedBinding(_navBarManager, x => x.Value, ViewModel, x => x.ActiveViewType);
            // BindingOptions.Enabled makes the start button's enabled state follow
            // StartScanCommand. The stop button gets the default command binding to
            // CancelScanCommand.
            ControlBindings.AddCommandBinding(_buttonStart, ViewModel.StartScanCommand, BindingOptions.Enabled, false);
            ControlBindings.AddCommandBinding(_buttonStop, ViewModel.CancelScanCommand);

            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);

			ControlBindings.AddBinding(_progressBar, x => x.EditValue, ViewModel, x => x.Progress);
			ControlBindings.AddBinding(_labelInfo1, x => x.Text, ViewModel, x => x.Info);

			// Switches between two panels on IsSearching: the start button with its info label
			// while idle, and the progress bar with the stop button while a scan runs. NoRedraw
			// groups the switch so it is not painted halfway through.
			ControlBindings.AddActionBinding(this, ViewModel, x => x.IsSearching, (v, vm) => 
				{
					using (Extensions.NoRedraw(this))
					{
						_startButtonTableLayout.Visible = !vm.IsSearching;
						_progressTableLayout.Visible = vm.IsSearching;
						// Turning AutoSize off and back on makes the progress panel recompute its
						// size after its visibility has changed.
						_progressTableLayout.AutoSize = false;
						_progressTableLayout.AutoSize = true;
					}
				});
        }

        /// <summary>
        /// Looks up the grid view created in Initialize and activates it in the lower collection.
        /// It writes that view's model back into the event args, so whoever raised the event
        /// receives it, or null when there is no view.
        /// </summary>
        private void ViewModel_ActiveGridViewChanged(object sender, ViewChangedEventArgs<DeviceAutoDiscoveryGridViewType> e)
        {
            var view = _gridViewInfos[e.ViewType].View;

            ViewCollection2.ActivateView(view);
            e.ViewModel = view == null ? null : view.ViewModel;
        }

        /// <summary>
        /// Does the same for pages in the upper collection, and also sets the header to the page's
        /// nav text.
        /// </summary>
        private void ViewModel_ActiveViewChanged(object sender, ViewChangedEventArgs<DeviceAutoDiscoveryViewType> e)
        {
            var view = _viewInfos[e.ViewType].View;

            ViewCollection1.ActivateView(view);

            _header.Text = _viewInfos[e.ViewType].Text;
            e.ViewModel = view == null ? null : view.ViewModel;
        }

        /// <summary>
        /// Creates every grid and page view at once, rather than when it is first shown. The casts
        /// require grid view models to implement IValidatableGridViewModel and page view models to
        /// derive from DeviceAutoDiscoveryPageViewModel, otherwise an InvalidCastException is
        /// thrown here.
        /// </summary>
        private void Initialize()
        {
            foreach (DeviceAutoDiscoveryGridViewType reportFilterViewType in _gridViewInfos.Keys)
            {
                var viewInfo = _gridViewInfos[reportFilterViewType];

                viewInfo.CreateView();

                ViewCollection2.Views.Add(viewInfo.View);
                // The indexer assignment overwrites any existing entry for the key instead of
                // throwing on a duplicate.
                ViewModel.GridViewModelMap[reportFilterViewType] = (IValidatableGridViewModel)viewInfo.View.ViewModel;
            }

            foreach (DeviceAutoDiscoveryViewType reportViewType in _viewInfos.Keys)
            {
                var viewInfo = _viewInfos[reportViewType];

                viewInfo.CreateView();

                ViewCollection1.Views.Add(viewInfo.View);
                ViewModel.ViewModelMap[reportViewType] = (DeviceAutoDiscoveryPageViewModel)viewInfo.View.ViewModel;
            }

            // Binding is suspended while groups and items are rebuilt, then resumed once with
            // true. Clearing first means a repeated call replaces the items rather than adding
            // duplicates.
            _navBarManager.SuspendBind();
            _navBarManager.NavigationGroups.Clear();
            _navBarManager.NavigationItems.Clear();

            foreach (KeyValuePair<DeviceAutoDiscoveryPageGroupType, NavBarGroupViewModel> pair in _navBarGroups)
            {
                _navBarManager.NavigationGroups.Add(pair.Value);
            }

            foreach (var item in _viewInfos)
            {
                // Value holds the page type key; RespondStateChanged casts it back to look up the
                // page's delegates.
                var itemViewModel = new NavBarItemViewModel
                                        {
                                            Value = item.Key,
                                            Image = item.Value.Image,
                                            Text = item.Value.Text,
                                            Group = _navBarGroups[DeviceAutoDiscoveryPageGroupType.Default]
                                        };

                _navBarManager.NavigationItems.Add(itemViewModel);
            }

            _navBarManager.ResumeBind(true);
        }

        #endregion
    }
}
