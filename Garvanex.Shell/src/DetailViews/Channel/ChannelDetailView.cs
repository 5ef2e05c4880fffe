/*
 * Shows a channel's details on a WinForms detail page and binds each field to a
 * ChannelDetailViewModel. The host assigns the view model through ViewModel; the constructor only
 * builds the controls, and OnLoad then wires bindings and error providers. The title and
 * video-lost-time fields are two-way bindings. The organization, recording configuration and
 * storage pickers show a name and an image one-way, and their buttons run view model commands.
 * ViewModel has to be set before the view loads, because BindViewModel reads command properties
 * from _viewModel and a null value there throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Data;
using BindingOptions = Garvanex.Infrastructure.Bindings.Commands.BindingOptions;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class ChannelDetailView : DetailPageView
    {
        /// <summary>
        /// Holds the view model set through ViewModel; OnLoad and BindViewModel read it.
        /// </summary>
        private ChannelDetailViewModel _viewModel;

        #region Visual Controls

        private GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private GarvanexTextBox _titleDetailedTextbox;
        private GarvanexIconEditBox _recordingConfig;
        private GarvanexIconEditBox _organization;
        private GarvanexIconEditBox _substreamStorage;
        private GarvanexIconEditBox _mainstreamStorage;
        private GarvanexIconEditBox _substreamRecordingConfig;
        private GarvanexIconEditBox _edgeStreamStorage;
        private GarvanexIconEditBox _edgeStreamRecordingConfiguration;
        private GarvanexTextBox _videoLostTime;
        #endregion
        
        /// <summary>
        /// Builds only the controls and layout; nothing is bound until OnLoad, when the view model
        /// is expected to be present.
        /// </summary>
        public ChannelDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException for any other type; a null value passes the
            // cast and fails later in BindViewModel.
            set { _viewModel = (ChannelDetailViewModel) value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Bindings are set up before the error manager so the manager reads the same view
            // model instance the controls are bound to.
            BindViewModel();

            // Only the title and video-lost-time editors get error providers; the picker fields
            // are read-only displays and have none.
            var errorManager = new DxPropertyErrorManager(this) { DataSource = _viewModel };
            DxBiningUtils.SetupErrorProvider(_titleDetailedTextbox.TextEdit, errorManager);
            DxBiningUtils.SetupErrorProvider(_videoLostTime.TextEdit, errorManager);
        }

        private void BindViewModel()
        {
            // The title box is enabled or disabled by IsTitleEditable, so the view model decides
            // when renaming is allowed.
            ControlBindings.AddBinding(
                _titleDetailedTextbox, x => x.Enabled, _viewModel, x => x.IsTitleEditable, DataSourceUpdateMode.OnPropertyChanged);

            // OnPropertyChanged writes Title on every keystroke instead of waiting for the editor
            // to lose focus or validate.
            ControlBindings.AddBinding(
                _titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);

            // Recording Configuration.
            ControlBindings.AddOneWayBinding(
                _recordingConfig.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.MainstreamRecordingConfigName);

            ControlBindings.AddOneWayBinding(
                _recordingConfig.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.MainstreamRecordingConfgImage);

            // The picker button runs the command; the field itself only mirrors the name and image
            // the command's result sets on the view model.
            ControlBindings.AddCommandBinding(
                _recordingConfig.GarvanexIconTextEditButton.SimpleButton, _viewModel.SelectRecordingConfigCommand, BindingOptions.Flash);


            // Substream Recording Configuration.
            ControlBindings.AddOneWayBinding(
                _substreamRecordingConfig.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.SubstreamRecordingConfigName);

            ControlBindings.AddOneWayBinding(
                _substreamRecordingConfig.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.SubstreamRecordingConfigImage);
            
            ControlBindings.AddCommandBinding(
                _substreamRecordingConfig.GarvanexIconTextEditButton.SimpleButton, _viewModel.SelectSubstreamRecordingConfigCommand, BindingOptions.Flash);



            // Mainstream Storage.
            ControlBindings.AddOneWayBinding(
                _mainstreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.MainstreamStorageName);

            ControlBindings.AddOneWayBinding(
                _mainstreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.MainstreamStorageImage);

            ControlBindings.AddCommandBinding(
                _mainstreamStorage.GarvanexIconTextEditButton.SimpleButton, _viewModel.SelectStorageCommand, BindingOptions.Flash);

            
            // Substream Storage.
            ControlBindings.AddOneWayBinding(
                _substreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.SubstreamStorageName);

            ControlBindings.AddOneWayBinding(
                _substreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.SubstreamStorageImage);

            ControlBindings.AddCommandBinding(
                _substreamStorage.GarvanexIconTextEditButton.SimpleButton, _viewModel.SelectSubstreamStorageCommand, BindingOptions.Flash);


            // Edge Stream Recording Configuration.
            ControlBindings.AddOneWayBinding(
                _edgeStreamRecordingConfiguration.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.EdgeStreamRecordingConfigName);

            ControlBindings.AddOneWayBinding(
                _edgeStreamRecordingConfiguration.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.EdgeStreamRecordingConfigImage);

            ControlBindings.AddCommandBinding(
                _edgeStreamRecordingConfiguration.GarvanexIconTextEditButton.SimpleButton, _viewModel.SelectEdgeStreamRecordingConfigCommand, BindingOptions.Flash);


            // Edge Storage.
            ControlBindings.AddOneWayBinding(
                _edgeStreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.EdgeStreamStorageName);

            ControlBindings.AddOneWayBinding(
                _edgeStreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.EdgeStreamStorageImage);

            ControlBindings.AddCommandBinding(_edgeStreamStorage.GarvanexIconTextEditButton.SimpleButton, 
                _viewModel.SelectEdgeStreamStorageCommand, BindingOptions.Flash);


            // Both edge rows follow IsEdgeRecordingSupported, so they appear and disappear
            // together.
            ControlBindings.AddOneWayBinding(
                _edgeStreamRecordingConfiguration, x => x.Visible, _viewModel, x => x.IsEdgeRecordingSupported);

            ControlBindings.AddOneWayBinding(
                _edgeStreamStorage, x => x.Visible, _viewModel, x => x.IsEdgeRecordingSupported);


            // Organization
            ControlBindings.AddOneWayBinding(
                _organization.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.OrganizationName);

            ControlBindings.AddOneWayBinding(
                _organization.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.OrganizationImage);

            ControlBindings.AddCommandBinding(
               _organization.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeOrganizationCommand, BindingOptions.Flash);

            // The whole view is enabled only when the session is not in organization mode, because
            // the converter negates the flag: IsOrganizationMode true gives Enabled false.
            ControlBindings.AddOneWayBinding<ChannelDetailView, bool, GarvanexSession, bool, bool>(
                this, x => x.Enabled, Globals.CurrentSession, x => x.IsOrganizationMode, x => !x);


            
            // EditValue rather than Text is bound, so the editor hands the view model its typed
            // value and VideoLostTimeSeconds is updated on each change.
            ControlBindings.AddBinding(
                _videoLostTime.TextEdit, x => x.EditValue, _viewModel, x => x.VideoLostTimeSeconds, DataSourceUpdateMode.OnPropertyChanged);

            // Hide organization controls if there is no such feature.
            _organization.Visible = Globals.Features.Contains(Feature.Organizations);
        }

        #region Designer Hacks
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Places the controls in one column in this row order: title 0, organization 1, recording
        /// configuration 2, mainstream storage 3, substream recording configuration 4, substream
        /// storage 5, edge configuration 6, edge storage 7, video lost time 8. Each editor is
        /// limited to 380 pixels wide; a height of 0 places no height limit. Layout is suspended
        /// until all settings are applied, then resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelDetailView));
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._edgeStreamStorage = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._edgeStreamRecordingConfiguration = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._substreamStorage = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._mainstreamStorage = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._substreamRecordingConfig = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._recordingConfig = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._organization = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._videoLostTime = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this.garvanexTableLayoutPanel1);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._videoLostTime, 0, 8);
            this.garvanexTableLayoutPanel1.Controls.Add(this._edgeStreamStorage, 0, 7);
            this.garvanexTableLayoutPanel1.Controls.Add(this._edgeStreamRecordingConfiguration, 0, 6);
            this.garvanexTableLayoutPanel1.Controls.Add(this._substreamStorage, 0, 5);
            this.garvanexTableLayoutPanel1.Controls.Add(this._mainstreamStorage, 0, 3);
            this.garvanexTableLayoutPanel1.Controls.Add(this._substreamRecordingConfig, 0, 4);
            this.garvanexTableLayoutPanel1.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._recordingConfig, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._organization, 0, 1);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _edgeStreamStorage
            // 
            resources.ApplyResources(this._edgeStreamStorage, "_edgeStreamStorage");
            this._edgeStreamStorage.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._edgeStreamStorage.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._edgeStreamStorage.IsButtonVisible = true;
            this._edgeStreamStorage.Name = "_edgeStreamStorage";
            // 
            // _edgeStreamRecordingConfiguration
            // 
            resources.ApplyResources(this._edgeStreamRecordingConfiguration, "_edgeStreamRecordingConfiguration");
            this._edgeStreamRecordingConfiguration.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._edgeStreamRecordingConfiguration.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._edgeStreamRecordingConfiguration.IsButtonVisible = true;
            this._edgeStreamRecordingConfiguration.Name = "_edgeStreamRecordingConfiguration";
            // 
            // _substreamStorage
            // 
            resources.ApplyResources(this._substreamStorage, "_substreamStorage");
            this._substreamStorage.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._substreamStorage.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._substreamStorage.IsButtonVisible = true;
            this._substreamStorage.Name = "_substreamStorage";
            // 
            // _mainstreamStorage
            // 
            resources.ApplyResources(this._mainstreamStorage, "_mainstreamStorage");
            this._mainstreamStorage.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._mainstreamStorage.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._mainstreamStorage.IsButtonVisible = true;
            this._mainstreamStorage.Name = "_mainstreamStorage";
            // 
            // _substreamRecordingConfig
            // 
            resources.ApplyResources(this._substreamRecordingConfig, "_substreamRecordingConfig");
            this._substreamRecordingConfig.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._substreamRecordingConfig.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._substreamRecordingConfig.IsButtonVisible = true;
            this._substreamRecordingConfig.Name = "_substreamRecordingConfig";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // _recordingConfig
            // 
            resources.ApplyResources(this._recordingConfig, "_recordingConfig");
            this._recordingConfig.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._recordingConfig.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingConfig.IsButtonVisible = true;
            this._recordingConfig.Name = "_recordingConfig";
            // 
            // _organization
            // 
            resources.ApplyResources(this._organization, "_organization");
            this._organization.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._organization.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._organization.IsButtonVisible = true;
            this._organization.Name = "_organization";
            // 
            // _videoLostTime
            // 
            resources.ApplyResources(this._videoLostTime, "_videoLostTime");
            this._videoLostTime.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._videoLostTime.Name = "_videoLostTime";
            // 
            // ChannelDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ChannelDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
