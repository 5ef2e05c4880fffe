using Garvanex.Controls.NavBar;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Views;
using DevExpress.XtraNavBar.ViewInfo;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices
{
    public class MultipleDeviceView : DialogControlBase, IDialogView, IView
    {
        #region Construction and Destruction

        public MultipleDeviceView()
        {
            InitializeComponent();
            _navBarManager = new GarvanexNavBarManager(_navigation);
            _navigation.OptionsNavPane.ShowOverflowButton = false;
            _navigation.OptionsNavPane.ShowOverflowPanel = false;
            _navigation.OptionsNavPane.ShowSplitter = false;
            _navBarManager.ShowGroupsInFooter = false;

            _okButton.Text = Resources.MultipleDeviceView_OkButtonText;
            _cancelButton.Text = Resources.MultipleDeviceView_CancelButtonText;
            ViewModel = new MultipleDeviceViewModel();
            _navBarGroups.Add(MultipleDevicesPageGroupType.Default, new NavBarGroupViewModel
            {
                Image = Images.icon_16_add,
                Text = Resources.MultipleDeviceView_NavBarGroupViewModel_Text
            });
            _gridViewInfos = new Dictionary<MultipleDeviceGridViewType, ViewInfo>
            {
                {
                    MultipleDeviceGridViewType.Device, new ViewInfo
                    {
                        Activator = () =>
                        {
                            var viewModel = new Grids.DevicesGridViewModel(ViewModel);
                            var view = new Grids.DevicesGridView {ViewModel = viewModel};
                            ViewModel.DevicesGridViewModel = viewModel;
                            return view;
                        },
                        Image = Helpers.ImageHelper.GetImage16(CentralServer.ResourceType.DeviceConfiguration),
                        Text = Resources.MultipleDeviceView_Device_Text
                    }
                },
                {
                    MultipleDeviceGridViewType.Channel, new ViewInfo
                    {
                        Activator = () =>
                        {
                            var viewModel = new Grids.ChannelsGridViewModel(ViewModel);
                            var view = new Grids.ChannelsGridView {ViewModel = viewModel};
                            ViewModel.ChannelsGridViewModel = viewModel;
                            return view;
                        },
                        Image = Helpers.ImageHelper.GetImage16(CentralServer.ResourceType.ChannelConfiguration),
                        Text = Resources.MultipleDeviceView_Channel_Text
                    }
                }
            };


            _viewInfos = new Dictionary<MultipleDeviceViewType, ViewInfo>
            {
                {MultipleDeviceViewType.AddDevices,
                    new ViewInfo
                    {
                        Activator = () => new ViewWrapper
                        {
                            View = new Pages.AddDevices.AddDevicesView(new Pages.AddDevices.AddDevicesViewModel(ViewModel)),
                            Caption = Resources.MultipleDeviceView_AddDevices_Caption,
                            ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.AddWizardMode,
							IsFormWrapper = false
                        },
                        Image = Helpers.ImageHelper.GetImage16(Garvanex.ImageType.AddButton),
                        Text = Resources.MultipleDeviceViewType_AddDevices_Text
                    }},
                {MultipleDeviceViewType.DeviceParameters,
                    new ViewInfo
                    {
                        Activator = () => new ViewWrapper
                        {
                            View = new Pages.DeviceParameters.DeviceParametersView
                            {
                                ViewModel = new Pages.DeviceParameters.DeviceParametersViewModel(ViewModel)
                            },
                            Caption = Resources.MultipleDeviceView_DeviceParameters_Caption,
                            ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.StepWizardMode,
							IsFormWrapper = false
                        },
                        Image = Helpers.ImageHelper.GetImage16(Garvanex.ImageType.NodeList),
                        Text = Resources.MultipleDeviceView_DeviceParameters_Text,
                        IsEnabledDelegate = () => ViewModel.Devices.Count > 0,
                        IsVisibleDelegate = () => ViewModel.Devices.Count > 0
                    }},
                {MultipleDeviceViewType.ChannelSettings,
                    new ViewInfo
                    {
                        Activator = () => new ViewWrapper
                        {
                            View = new Pages.ChannelSettings.ChannelsView(new Pages.ChannelSettings.ChannelsViewModel(ViewModel)),
                            Caption = Resources.MultipleDeviceView_ChannelSettings_Caption,
                            ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.StepWizardMode,
							IsFormWrapper = false
                        },
                        Image = Helpers.ImageHelper.GetImage16(CentralServer.ResourceType.ChannelConfiguration),
                        Text = Resources.MultipleDeviceView_ChannelSettings_Text,
                        IsEnabledDelegate = () => ViewModel.Channels.Count > 0,
                        IsVisibleDelegate = () => ViewModel.Channels.Count > 0
                    }}
            };


            Initialize();
        }
        #endregion Construction and Destruction

        #region Public Properties

        /// <summary>
        /// Returns the View Model associated with this UserControl.
        /// </summary>
        public MultipleDeviceViewModel ViewModel { get; private set; }

        object IView.ViewModel
        {
            get { return ViewModel; }
            set { }
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return ViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get { return null; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return null; }
        }

        #endregion Public Properties

        #region Event Handling

        private void RespondStateChanged()
        {
            foreach (var item in _navBarManager.NavigationItems.Cast<NavBarItemViewModel>())
            {
                var viewType = (MultipleDeviceViewType) item.Value;
                item.IsVisible = _viewInfos[viewType].IsVisibleDelegate == null || _viewInfos[viewType].IsVisibleDelegate();
                item.IsEnabled = _viewInfos[viewType].IsEnabledDelegate == null || _viewInfos[viewType].IsEnabledDelegate();
            }

            if (_navBarManager.SelectedItem != null)
            {
                if (!_navBarManager.SelectedItem.IsVisible || !_navBarManager.SelectedItem.IsEnabled)
                {
                    _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
                }
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();
            RespondStateChanged();
            _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
        }

        /// <summary>
        /// Binds the view model to the view without data bindings.
        /// </summary>
        private void BindViewModel()
        {
            ViewModel.ActiveViewChanged += ViewModel_ActiveViewChanged;
            ViewModel.ActiveGridViewChanged += ViewModel_ActiveGridViewChanged;
            ViewModel.StateChanged += ViewModel_StateChanged;
            ControlBindings.AddNotifyPropertyChangedBinding(_navBarManager, x => x.Value, ViewModel, x => x.ActiveViewType);
            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);
        }

        private void ViewModel_StateChanged(object sender, System.EventArgs e)
        {
            RespondStateChanged();
        }

        private void ViewModel_ActiveGridViewChanged(object sender, ViewChangedEventArgs<MultipleDeviceGridViewType> e)
        {
            var view = _gridViewInfos[e.ViewType].View;
            _gridViewCollection.ActivateView(view);
            e.ViewModel = view?.ViewModel;
            _header.Text = _gridViewInfos[e.ViewType].Text;
        }

        private void ViewModel_ActiveViewChanged(object sender, ViewChangedEventArgs<MultipleDeviceViewType> e)
        {
            var view = _viewInfos[e.ViewType].View;
            _actionViewCollection.ActivateView(view);
            e.ViewModel = view?.ViewModel;
        }

        /// <summary>
        /// Initializes the view.
        /// </summary>
        private void Initialize()
        {
            foreach (var viewType in _gridViewInfos.Keys)
            {
                var viewInfo = _gridViewInfos[viewType];
                viewInfo.CreateView();
                _gridViewCollection.Views.Add(viewInfo.View);
                ViewModel.GridViewModelMap[viewType] = (Garvanex.Views.Grids.IValidatableGridViewModel) viewInfo.View.ViewModel;
            }

            foreach (var viewType in _viewInfos.Keys)
            {
                var viewInfo = _viewInfos[viewType];
                viewInfo.CreateView();
                _actionViewCollection.Views.Add(viewInfo.View);
                ViewModel.ViewModelMap[viewType] = (MultipleDevicesPageViewModel) viewInfo.View.ViewModel;
            }

            _navBarManager.SuspendBind();
            _navBarManager.NavigationGroups.Clear();
            _navBarManager.NavigationItems.Clear();
            foreach (var groupEntry in _navBarGroups)
            {
                _navBarManager.NavigationGroups.Add(groupEntry.Value);
            }
            foreach (var viewEntry in _viewInfos)
            {
                var item = new NavBarItemViewModel
                    {
                        Value = viewEntry.Key,
                        Image = viewEntry.Value.Image,
                        Text = viewEntry.Value.Text,
                        Group = _navBarGroups[MultipleDevicesPageGroupType.Default],
                    };
                _navBarManager.NavigationItems.Add(item);
            }
            _navBarManager.ResumeBind(true);
        }
        #endregion Event Handling

        #region Clean Up

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Clean Up

        #region Fields

        private readonly Dictionary<MultipleDeviceGridViewType, ViewInfo> _gridViewInfos;
        private readonly IDictionary<MultipleDevicesPageGroupType, NavBarGroupViewModel> _navBarGroups = new Dictionary<MultipleDevicesPageGroupType, NavBarGroupViewModel>(); 
        private readonly GarvanexNavBarManager _navBarManager;
        private readonly Dictionary<MultipleDeviceViewType, ViewInfo> _viewInfos;
        private System.ComponentModel.IContainer components = null;
        #endregion Fields

        #region Windows Form Designer generated code

        #region Auto-Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleDeviceView));
            this.InnerSplitContainer = new Garvanex.Controls.Controls.GarvanexSplitContainer();
            this._actionViewCollection = new Garvanex.Views.ViewCollection();
            this._gridViewCollection = new Garvanex.Views.ViewCollection();
            this._splitter = new Garvanex.Controls.Controls.GarvanexSplitterControl();
            this._navigation = new Garvanex.Controls.NavBar.GarvanexNavBarControl();
            this._leftPanel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._header = new GarvanexViewHeaderControl();
            this.Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).BeginInit();
            this.InnerSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._navigation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).BeginInit();
            this._leftPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._leftPanel);
            this.Panel.Controls.Add(this._splitter);
            this.Panel.Controls.Add(this._navigation);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // InnerSplitContainer
            // 
            resources.ApplyResources(this.InnerSplitContainer, "InnerSplitContainer");
            this.InnerSplitContainer.Name = "InnerSplitContainer";
            // 
            // InnerSplitContainer.Panel1
            // 
            this.InnerSplitContainer.Panel1.Controls.Add(this._actionViewCollection);
            resources.ApplyResources(this.InnerSplitContainer.Panel1, "InnerSplitContainer.Panel1");
            // 
            // InnerSplitContainer.Panel2
            // 
            this.InnerSplitContainer.Panel2.Controls.Add(this._gridViewCollection);
            resources.ApplyResources(this.InnerSplitContainer.Panel2, "InnerSplitContainer.Panel2");
            this.InnerSplitContainer.SplitterPosition = 360;
            // 
            // _actionViewCollection
            // 
            this._actionViewCollection.ActiveViewIndex = 0;
            resources.ApplyResources(this._actionViewCollection, "_actionViewCollection");
            this._actionViewCollection.Name = "_actionViewCollection";
            // 
            // _gridViewCollection
            // 
            this._gridViewCollection.ActiveViewIndex = 0;
            resources.ApplyResources(this._gridViewCollection, "_gridViewCollection");
            this._gridViewCollection.Name = "_gridViewCollection";
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.LookAndFeel.SkinName = "GARVANEX Default";
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // _navigation
            // 
            this._navigation.ActiveGroup = null;
            this._navigation.AllowGlyphSkinning = true;
            resources.ApplyResources(this._navigation, "_navigation");
            this._navigation.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this._navigation.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.AllGroups;
            this._navigation.Name = "_navigation";
            this._navigation.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this._navigation.OptionsNavPane.ShowExpandButton = false;
            this._navigation.OptionsNavPane.ShowOverflowButton = false;
            this._navigation.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this._navigation.View = new Garvanex.Controls.NavBar.GarvanexSkinNavigationPaneViewInfoRegistrator("GARVANEX Default");
            // 
            // _leftPanel
            // 
            this._leftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._leftPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._leftPanel.Controls.Add(this.InnerSplitContainer);
            this._leftPanel.Controls.Add(this._header);
            resources.ApplyResources(this._leftPanel, "_leftPanel");
            this._leftPanel.Name = "_leftPanel";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this._header.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Header;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // MultipleDeviceView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MultipleDeviceView";
            this.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).EndInit();
            this.InnerSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._navigation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).EndInit();
            this._leftPanel.ResumeLayout(false);
            this._leftPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Auto-Generated Code

        #endregion Windows Form Designer generated code

        public Garvanex.Controls.Controls.GarvanexSplitContainer InnerSplitContainer;
        public Garvanex.Views.ViewCollection _actionViewCollection;
        public Garvanex.Views.ViewCollection _gridViewCollection;
        private Garvanex.Controls.Controls.GarvanexSplitterControl _splitter;
        public Garvanex.Controls.NavBar.GarvanexNavBarControl _navigation;
        private Garvanex.Controls.Controls.GarvanexPanel _leftPanel;
        private GarvanexViewHeaderControl _header;
    }
}
