/*
 * Runs a dialog that shows a video panel with overlay items on the left and a property editor for
 * the selected items on the right. BindViewModel wires the dialog commands, creates a
 * VideoOverlayController on the video panel and a VideoOverlayManager that renders into that
 * panel, then gives the controller the view model's overlay data. On each DataUpdated from the
 * controller, the UI properties of the selected items go into the placeholder, and its binding
 * events choose and cache an editor control for them. Edits raise Updated, which marks the view
 * model changed. UnbindViewModel detaches the handlers and disposes the manager and controller
 * that BindViewModel created.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Garvanex.Controls;
    using Garvanex.Controls.Controls;
    using Garvanex.D2D;
    using Garvanex.D2D.VideoOverlay;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Extensions;
    using Garvanex.Shell.Helpers.Rendering;
    using Garvanex.Views;
    using DevExpress.XtraEditors;
    using Quanelin = CentralServerClient;

    public class DataOverlayView : GarvanexXtraView, IDialogView
    {
        /// <summary>
        /// One editor control per editor type. A control is created on first use and then reused
        /// for every later selection that needs the same type.
        /// </summary>
        private readonly IDictionary<Type, Control> _cache = new Dictionary<Type, Control>();
        /// <summary>
        /// The properties whose Updated event is currently subscribed. They are kept so the
        /// handlers can be removed when the selection changes or the view unbinds.
        /// </summary>
        private IList<IUiProperties> _uiProperties;
        private VideoHostManager _videoHostManager;

        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.UserControls.GarvanexViewFooterControl garvanexViewFooterControl1;
        protected internal Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _ok;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
        protected internal System.Windows.Forms.Panel _commandPanel;
        protected internal System.Windows.Forms.Panel LeftCommandPanel;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _apply;
        private Garvanex.Controls.Controls.GarvanexSplitContainer _container;
        private System.Windows.Forms.Panel _videoContainer;
        private System.Windows.Forms.Panel _video;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _resetToDefaults;
        private Garvanex.Views.PlaceHolderView _propertiesPlaceHolder;
        private Garvanex.Controls.Controls.GarvanexPanel _videoControls;
        private Garvanex.Controls.UserControls.GarvanexLine _bottomLine;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _aspect;

        /// <summary>
        /// The aspect box starts checked, and BindViewModel copies that value into the video host
        /// manager, so the aspect ratio is maintained until the user clears the box.
        /// </summary>
        public DataOverlayView()
        {
            InitializeComponent();
            ViewModelType = typeof(DataOverlayDialogViewModel);
            _aspect.Checked = true;
            _propertiesPlaceHolder.ViewModelBinding += this.PlaceHolderViewPlaceHolderViewModelBinding;
            _propertiesPlaceHolder.ViewModelUnbinding += this.PlaceHolderViewPlaceHolderViewModelUnbinding;
        }

        /// <summary>
        /// Clears the hosted view's ViewModel before detaching the control, because the cached
        /// control outlives this binding and must not keep the previous selection.
        /// </summary>
        private void PlaceHolderViewPlaceHolderViewModelUnbinding(object sender, EventArgs e)
        {
            var host = sender as PlaceHolderView;
            if (host == null)
            {
                return;
            }

            var view = host.Control as IView;
            if (view != null)
            {
                view.ViewModel = null;
            }

            host.Control = null;
        }

        private void PlaceHolderViewPlaceHolderViewModelBinding(object sender, EventArgs e)
        {
            var host = sender as PlaceHolderView;
            if (host == null)
            {
                return;
            }

            // The editor type comes from the first ViewAttribute on the view model's class. When
            // the attribute is missing or has no ViewType, DefaultPropertiesView is used instead.
            var providerAttribute = host.ViewModel.GetClassAttributes<ViewAttribute>().Get(x => x.FirstOrDefault(), null);
            var type = providerAttribute == null || providerAttribute.ViewType == null
                       ? typeof(DefaultPropertiesView)
                       : providerAttribute.ViewType;

            if (!this._cache.ContainsKey(type))
            {
                // Activator needs a public parameterless constructor on the chosen view type.
                this._cache[type] = (Control)Activator.CreateInstance(type);
            }

            var control = this._cache[type];
            // A cached control may be reused, so its Dock and ViewModel are set again on every
            // binding.
            control.Dock = DockStyle.Fill;
            var garvanexView = control as IView;
            if (garvanexView != null)
            {
                garvanexView.ViewModel = host.ViewModel;
            }

            host.Control = control;
        }

        public VideoOverlayController Controller { get; private set; }

        public DataOverlayViewModel DataOverlayViewModel
        {
            get
            {
                return ((DataOverlayDialogViewModel)ViewModel).ViewModel;
            }
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return (IDialogViewModel)ViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get { return null; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return null; }
        }

        protected override void BindViewModel()
        {

            ControlBindings.AddBinding(_header, x => x.Text, (DataOverlayDialogViewModel)ViewModel, x => x.Caption, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddCommandBinding(_ok, ((DataOverlayDialogViewModel)ViewModel).OkCommand);
            ControlBindings.AddCommandBinding(_cancel, ((DataOverlayDialogViewModel)ViewModel).CancelCommand);
            ControlBindings.AddCommandBinding(_apply, ((DataOverlayDialogViewModel)ViewModel).ApplyCommand);

            // The controller has to exist before the manager because the manager is built with it.
            Controller = new VideoOverlayController(new WfUiEventSource(_video));

            _videoHostManager = new VideoOverlayManager(_video, DataOverlayViewModel.VideoSource, this.Controller);
            _videoHostManager.Initialize();

            DataOverlayViewModel.PropertyChanged += this.DataOverlayViewModel_PropertyChanged;

            this._videoHostManager.MaintainAspectRatio = this._aspect.Checked;
            // The data is set before DataUpdated is subscribed, and EnsureSelection runs last, so
            // any update it raises reaches Controller_DataUpdated after everything is wired.
            this.Controller.SetData(this.DataOverlayViewModel.VideoOverlayData);
            this.Controller.DataUpdated += this.Controller_DataUpdated;
            this._aspect.CheckedChanged += this._aspect_CheckedChanged;

            // The aspect option is offered only when the view model allows it and the video source
            // has a channel.
            this._aspect.Visible = this.DataOverlayViewModel.AllowMaintanAspectRatioChange && this.DataOverlayViewModel.VideoSource.Channel != null;
            // The controls strip is hidden when no control in its table is visible.
            this._videoControls.Visible = this._table.Controls.OfType<Control>().Any(x => x.Visible);

            this._video.Click += this._video_Click;
            ControlBindings.AddCommandBinding(this._resetToDefaults, this.DataOverlayViewModel.ResetToDefaultCommand);

            this._video.Select();
            this.Controller.EnsureSelection();
        }

        private void UiPropertiesUpdated(object sender, EventArgs args)
        {
            this.DataOverlayViewModel.SetIsChanged(true);
        }

        private void Controller_DataUpdated(object sender, EventArgs e)
        {
            var controller = (VideoOverlayController)sender;
            // Only selected items that implement IUiPropertiesProvider and return non-null
            // properties count. One result is used as the view model itself; zero or several
            // results are passed as an object array.
            var selection = 
                (from x in controller.SelectedItems.OfType<IUiPropertiesProvider>() select x.GetUiProperties(controller))
                .Where(x => x != null)
                .ToList();
            var array = selection.Cast<object>().ToArray();
            var vm = array.Length == 1 ? array[0] : array;

            // The current editor accepts its pending input before the placeholder's view model is
            // compared or replaced.
            if (this._propertiesPlaceHolder.ViewModel != null)
            {
                var editor = this._propertiesPlaceHolder.Control as IEditor;
                if (editor != null)
                {
                    editor.Accept();
                }
            }

            // When the same single object is still selected, the editor is refreshed in place
            // instead of being rebound. A freshly built array never matches, so a selection of
            // zero or several items always rebinds.
            if (ReferenceEquals(this._propertiesPlaceHolder.ViewModel, vm))
            {
                var properties = this._propertiesPlaceHolder.ViewModel as IUiProperties;
                if (properties != null)
                {
                    properties.RaiseUpdated();
                }

                var editor = this._propertiesPlaceHolder.Control as IEditor;
                if (editor != null)
                {
                    editor.Refresh();
                }
                return;
            }

            this._propertiesPlaceHolder.ViewModel = vm;

            // Updated handlers move from the old selection to the new one, so only the shown
            // properties mark the model changed.
            if (this._uiProperties != null)
            {
                foreach (var prop in this._uiProperties)
                {
                    prop.Updated -= this.UiPropertiesUpdated;
                }
            }

            foreach (var prop in selection)
            {
                prop.Updated += this.UiPropertiesUpdated;
            }

            this._uiProperties = selection;

            // Each change of the bound properties marks the view model changed.
            this.DataOverlayViewModel.SetIsChanged(true);
        }

        private void _video_Click(object sender, EventArgs e)
        {
            // A plain panel does not take focus when clicked, so focus is given to it here.
            this._video.Focus();
        }

        private void _aspect_CheckedChanged(object sender, EventArgs e)
        {
            this._videoHostManager.MaintainAspectRatio = this._aspect.Checked;
        }

        private void DataOverlayViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Undoes BindViewModel. The manager is disposed before the controller it was given.
        /// </summary>
        protected override void UnbindViewModel()
        {
            DataOverlayViewModel.PropertyChanged -= this.DataOverlayViewModel_PropertyChanged;

            this.Controller.DataUpdated -= this.Controller_DataUpdated;

            if (this._uiProperties != null)
            {
                foreach (var props in this._uiProperties)
                {
                    props.Updated -= this.UiPropertiesUpdated;
                }

                this._uiProperties = null;
            }

            this._videoHostManager.Dispose();
            this.Controller.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: header, a split container with the video and aspect strip on the left
        /// and the properties placeholder on the right, and a footer with the reset, apply, OK and
        /// cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataOverlayView));
            this.garvanexViewFooterControl1 = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._resetToDefaults = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._apply = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._ok = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._commandPanel = new System.Windows.Forms.Panel();
            this.LeftCommandPanel = new System.Windows.Forms.Panel();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._container = new Garvanex.Controls.Controls.GarvanexSplitContainer();
            this._videoContainer = new System.Windows.Forms.Panel();
            this._video = new System.Windows.Forms.Panel();
            this._propertiesPlaceHolder = new Garvanex.Views.PlaceHolderView();
            this._videoControls = new Garvanex.Controls.Controls.GarvanexPanel();
            this._bottomLine = new Garvanex.Controls.UserControls.GarvanexLine();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._aspect = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this.garvanexViewFooterControl1.Panel.SuspendLayout();
            this.garvanexViewFooterControl1.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._commandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._container)).BeginInit();
            this._container.SuspendLayout();
            this._videoContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._videoControls)).BeginInit();
            this._videoControls.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._aspect.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // garvanexViewFooterControl1
            // 
            resources.ApplyResources(this.garvanexViewFooterControl1, "garvanexViewFooterControl1");
            this.garvanexViewFooterControl1.Name = "garvanexViewFooterControl1";
            // 
            // garvanexViewFooterControl1.Panel
            // 
            resources.ApplyResources(this.garvanexViewFooterControl1.Panel, "garvanexViewFooterControl1.Panel");
            this.garvanexViewFooterControl1.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.garvanexViewFooterControl1.Panel.Controls.Add(this._bottomTableLayout);
            this.garvanexViewFooterControl1.Panel.Name = "Panel";
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 1);
            this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 1);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._resetToDefaults);
            this.RightCommandPanel.Controls.Add(this._apply);
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.VacuumFlowPanel;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _resetToDefaults
            // 
            resources.ApplyResources(this._resetToDefaults, "_resetToDefaults");
            this._resetToDefaults.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RepositoryItemGarvanexButton;
            this._resetToDefaults.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._resetToDefaults.Name = "_resetToDefaults";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RepositoryItemGarvanexButton;
            this._apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RepositoryItemGarvanexButton;
            this._ok.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._ok.Name = "_ok";
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RepositoryItemGarvanexButton;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _commandPanel
            // 
            resources.ApplyResources(this._commandPanel, "_commandPanel");
            this._commandPanel.Controls.Add(this.LeftCommandPanel);
            this._commandPanel.Name = "_commandPanel";
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            this.LeftCommandPanel.BackColor = System.Drawing.Color.Transparent;
            this.LeftCommandPanel.Name = "LeftCommandPanel";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Normal;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _container
            // 
            resources.ApplyResources(this._container, "_container");
            this._container.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this._container.Name = "_container";
            // 
            // _container.Panel1
            // 
            this._container.Panel1.Controls.Add(this._videoContainer);
            this._container.Panel1.Controls.Add(this._videoControls);
            resources.ApplyResources(this._container.Panel1, "_container.Panel1");
            // 
            // _container.Panel2
            // 
            this._container.Panel2.Controls.Add(this._propertiesPlaceHolder);
            this._container.Panel2.MinSize = 160;
            resources.ApplyResources(this._container.Panel2, "_container.Panel2");
            this._container.SplitterPosition = 496;
            // 
            // _videoContainer
            // 
            this._videoContainer.Controls.Add(this._video);
            resources.ApplyResources(this._videoContainer, "_videoContainer");
            this._videoContainer.Name = "_videoContainer";
            // 
            // _video
            // 
            resources.ApplyResources(this._video, "_video");
            this._video.Name = "_video";
            // 
            // _propertiesPlaceHolder
            // 
            resources.ApplyResources(this._propertiesPlaceHolder, "_propertiesPlaceHolder");
            this._propertiesPlaceHolder.Name = "_propertiesPlaceHolder";
            // 
            // _videoControls
            // 
            resources.ApplyResources(this._videoControls, "_videoControls");
            this._videoControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._videoControls.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._videoControls.Controls.Add(this._bottomLine);
            this._videoControls.Controls.Add(this._table);
            this._videoControls.Name = "_videoControls";
            // 
            // _bottomLine
            // 
            resources.ApplyResources(this._bottomLine, "_bottomLine");
            this._bottomLine.LineWidth = 1;
            this._bottomLine.Name = "_bottomLine";
            this._bottomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._aspect, 0, 0);
            this._table.Name = "_table";
            // 
            // _aspect
            // 
            this._aspect.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RepositoryCheckEdit;
            resources.ApplyResources(this._aspect, "_aspect");
            this._aspect.Name = "_aspect";
            this._aspect.Properties.AutoWidth = true;
            this._aspect.Properties.Caption = resources.GetString("_aspect.Properties.Caption");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Controls.Add(this.garvanexViewFooterControl1);
            this.Controls.Add(this._header);
            this.Name = "DataOverlayView";
            this.garvanexViewFooterControl1.Panel.ResumeLayout(false);
            this.garvanexViewFooterControl1.Panel.PerformLayout();
            this.garvanexViewFooterControl1.ResumeLayout(false);
            this.garvanexViewFooterControl1.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._commandPanel.ResumeLayout(false);
            this._commandPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._container)).EndInit();
            this._container.ResumeLayout(false);
            this._videoContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._videoControls)).EndInit();
            this._videoControls.ResumeLayout(false);
            this._videoControls.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._aspect.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
