/*
 * A WinForms detail page that lets a user edit shared settings for a group of channels at once,
 * backed by ChannelDetailViewModel. The constructor builds the controls, names the view model type
 * and subscribes to ViewModelBinding. Once the base view has created the view model, that handler
 * binds each editor's value, icon, changed flag and button command to the matching view-model
 * property. It also sets visibility and the page's enabled state, and registers an error manager.
 * Data flows between editors and view model only through these bindings; the page holds no values
 * of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Editors.CustomIconTextEdit;

namespace Garvanex.Shell.Views.BulkEdit.Channel
{
    /// <summary>
    /// The detail view for a group of channels.
    /// </summary>
    public class Channel : DetailPageView
    {
        /// <summary>The page's view model (the view model of the ViewModelType set in the constructor).</summary>
        private new ChannelDetailViewModel ViewModel
        {
            // A plain cast of the base property, so a view model of any other type throws
            // InvalidCastException here, and a null base value comes back as null.
            get { return (ChannelDetailViewModel)base.ViewModel; }
        }

        /// <summary>
        /// The order matters: controls first, then the view model type, then the handler that binds
        /// those controls.
        /// </summary>
        public Channel()
        {
            // Creates every editor field; the binding handler dereferences these fields, so it
            // depends on this having run.
            InitializeComponent();
            // The base view creates a view model of this type. The binding handler casts ViewModel
            // to it, so changing this type without changing the handler throws
            // InvalidCastException.
            ViewModelType = typeof(ChannelDetailViewModel);
            // Subscribed after InitializeComponent, so every control the handler touches already
            // exists when it runs.
            ViewModelBinding += ChannelDetailView_ViewModelBinding;
        }

        /// <summary>
        /// Runs once the base view has created the view model, so ViewModel is set here. Every cast
        /// to ChannelDetailViewModel below depends on the type set in the constructor.
        /// </summary>
        private void ChannelDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // Only the title and video-loss boxes bind Enabled and ReadOnly. The picker text boxes
            // are read-only in the designer and change only through their button commands.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, ViewModel,
                x => x.Title.Value);
            // Enabled follows IsEditable and ReadOnly follows IsReadnly. The view model marks
            // Title read-only, so the box stays read-only even while enabled.
            ControlBindings.AddBinding(_title.TextEdit, x => x.Enabled, ViewModel, x => x.Title.IsEditable);
            ControlBindings.AddBinding(_title.TextEdit, x => x.ReadOnly, ViewModel, x => x.Title.IsReadnly);
            // IsChanged flows one way from the view model. With UseChangedBackColor set, the
            // editor is highlighted when the value differs.
            ControlBindings.AddOneWayBinding(_title.TextEdit, x => x.IsChanged, ViewModel, x => x.Title.IsChanged);

            // Each picker binds Text and Image from the same view-model property, plus its button
            // command. The groups that follow repeat this pattern per stream.
            ControlBindings.AddBinding(_organization.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, ViewModel, x => x.OrganizationId.Text);
            // The view model's Updating handler recomputes Image whenever the id changes, so this
            // binding makes the icon appear or vanish as a selection is made or cleared.
            ControlBindings.AddBinding(_organization.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.OrganizationId.Image);
            ControlBindings.AddOneWayBinding(_organization.GarvanexIconTextEditButton.IconTextEdit, x => x.IsChanged, ViewModel, x => x.OrganizationId.IsChanged);
            // The button runs the command, whose CanExecute turns false in organization mode.
            ControlBindings.AddCommandBinding(_organization.GarvanexIconTextEditButton.SimpleButton, ((ChannelDetailViewModel)ViewModel).ChangeOrganizationCommand);

            // The _recordingConfig box holds the main stream recording group; its button uses
            // SelectRecordingConfigCommand.
            ControlBindings.AddBinding(_recordingConfig.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, ViewModel, x => x.MainstreamRecordingGroupId.Text);
            ControlBindings.AddBinding(_recordingConfig.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.MainstreamRecordingGroupId.Image);
            ControlBindings.AddOneWayBinding(_recordingConfig.GarvanexIconTextEditButton.IconTextEdit, x => x.IsChanged, ViewModel, x => x.MainstreamRecordingGroupId.IsChanged);
            ControlBindings.AddCommandBinding(_recordingConfig.GarvanexIconTextEditButton.SimpleButton, ((ChannelDetailViewModel)ViewModel).SelectRecordingConfigCommand);

            // Main stream storage. Its command also needs a ServerId in the bulk data, so the
            // button stays unavailable when the selected channels have none.
            ControlBindings.AddBinding(_mainstreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, ViewModel, x => x.MainstreamStorageId.Text);
            ControlBindings.AddBinding(_mainstreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.MainstreamStorageId.Image);
            ControlBindings.AddOneWayBinding(_mainstreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.IsChanged, ViewModel, x => x.MainstreamStorageId.IsChanged);
            ControlBindings.AddCommandBinding(_mainstreamStorage.GarvanexIconTextEditButton.SimpleButton, ((ChannelDetailViewModel)ViewModel).SelectStorageCommand);

            // Substream recording group; its command checks only organization mode, like the main
            // stream one.
            ControlBindings.AddBinding(_substreamRecordingConfig.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, ViewModel, x => x.SubstreamRecordingGroupId.Text);
            ControlBindings.AddBinding(_substreamRecordingConfig.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.SubstreamRecordingGroupId.Image);
            ControlBindings.AddOneWayBinding(_substreamRecordingConfig.GarvanexIconTextEditButton.IconTextEdit, x => x.IsChanged, ViewModel, x => x.SubstreamRecordingGroupId.IsChanged);
            ControlBindings.AddCommandBinding(_substreamRecordingConfig.GarvanexIconTextEditButton.SimpleButton, ((ChannelDetailViewModel)ViewModel).SelectSubstreamRecordingConfigCommand);
            
            // Substream storage; its command has the same server requirement as main stream
            // storage.
            ControlBindings.AddBinding(_substreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, ViewModel, x => x.SubstreamStorageId.Text);
            ControlBindings.AddBinding(_substreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.SubstreamStorageId.Image);
            ControlBindings.AddOneWayBinding(_substreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.IsChanged, ViewModel, x => x.SubstreamStorageId.IsChanged);
            ControlBindings.AddCommandBinding(_substreamStorage.GarvanexIconTextEditButton.SimpleButton, ((ChannelDetailViewModel)ViewModel).SelectSubstreamStorageCommand);

            // Edge recording group. Its command does not check edge capability, but the box is
            // hidden by the visibility binding below when edge recording does not apply.
            ControlBindings.AddBinding(_edgeStreamRecordingConfiguration.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, ViewModel, x => x.EdgestreamRecordingGroupId.Text);
            ControlBindings.AddBinding(_edgeStreamRecordingConfiguration.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.EdgestreamRecordingGroupId.Image);
            ControlBindings.AddOneWayBinding(_edgeStreamRecordingConfiguration.GarvanexIconTextEditButton.IconTextEdit, x => x.IsChanged, ViewModel, x => x.EdgestreamRecordingGroupId.IsChanged);
            ControlBindings.AddCommandBinding(_edgeStreamRecordingConfiguration.GarvanexIconTextEditButton.SimpleButton, ((ChannelDetailViewModel)ViewModel).SelectEdgeStreamRecordingConfigCommand);
          
            // Edge storage. Its command needs organization mode off, a ServerId and
            // IsEdgeRecordingApplicable.
            ControlBindings.AddBinding(_edgeStreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, ViewModel, x => x.EdgestreamStorageId.Text);
            ControlBindings.AddBinding(_edgeStreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.EdgestreamStorageId.Image);
            ControlBindings.AddOneWayBinding(_edgeStreamStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.IsChanged, ViewModel, x => x.EdgestreamStorageId.IsChanged);
            ControlBindings.AddCommandBinding(_edgeStreamStorage.GarvanexIconTextEditButton.SimpleButton, ((ChannelDetailViewModel)ViewModel).SelectEdgeStreamStorageCommand);

            // The entered value is checked by the view model's rule: empty passes, otherwise 5 to
            // 300. For example, 4 shows an error and 60 does not.
            ControlBindings.AddBinding(_videoLostTime.TextEdit, x => x.EditValue, ViewModel, x => x.VideoLostTime.Value);
            ControlBindings.AddBinding(_videoLostTime.TextEdit, x => x.Enabled, ViewModel, x => x.VideoLostTime.IsEditable);
            ControlBindings.AddBinding(_videoLostTime.TextEdit, x => x.ReadOnly, ViewModel, x => x.VideoLostTime.IsReadnly);
            ControlBindings.AddOneWayBinding(_videoLostTime.TextEdit, x => x.IsChanged, ViewModel, x => x.VideoLostTime.IsChanged);

            // The edge recording and edge storage pickers are hidden together whenever the view
            // model says edge recording does not apply to the selected channels.
            ControlBindings.AddOneWayBinding(_edgeStreamRecordingConfiguration, x=>x.Visible,ViewModel, x=>x.IsEdgeRecordingApplicable );
            // Both pickers bind the same flag, so they are always shown or hidden together.
            ControlBindings.AddOneWayBinding(_edgeStreamStorage, x => x.Visible,ViewModel, x => x.IsEdgeRecordingApplicable );
            // Set once at binding time, not bound. The organization picker shows only if the
            // Organizations feature was present when the page was bound.
            _organization.Visible = Globals.Features.Contains(Feature.Organizations);
            // Inverts IsOrganizationMode, so the whole page is disabled while the session is in
            // organization mode.
            ControlBindings.AddOneWayBinding(this, x=>x.Enabled, Globals.CurrentSession, x=>x.IsOrganizationMode, x=>!x);

            ((ChannelDetailViewModel)ViewModel).VideoLostTime.FieldNames = new Dictionary<string, string>
            {
                { ReflectionHelpers.GetPropertyName<BaseProperty, object>(x => x.Value), _videoLostTime.Caption }
            };

            // Shows the view model's property errors at their editors. The FieldNames map set
            // above pairs VideoLostTime's Value property with the visible caption for that error
            // text.
            var manager = new DxPropertyErrorManager(this) { DataSource = ViewModel };
            // The manager reads errors from the same view model that the editor bindings use, and
            // is registered alongside them.
            ControlBindings.Register(manager);
        }

        /// <summary>
        /// Standard designer dispose pattern: the disposing flag separates an explicit Dispose from
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose. The finalizer path
            // leaves them to the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always called, on both the explicit and the finalizer path, so the base view can
            // release its own resources.
            base.Dispose(disposing);
        }

        private IContainer components;
        /// <summary>
        /// Single-column table; each editor's row is fixed by the row argument passed to
        /// Controls.Add.
        /// </summary>
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _recordingConfig;
        /// <summary>
        /// Shown or hidden once in the binding handler, depending on the Organizations feature,
        /// rather than through a binding.
        /// </summary>
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _organization;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _substreamStorage;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _mainstreamStorage;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _substreamRecordingConfig;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _edgeStreamStorage;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _edgeStreamRecordingConfiguration;
        /// <summary>
        /// Plain text box for the video-loss time; unlike the picker boxes it is not read-only in
        /// the designer, so the user types into it directly.
        /// </summary>
        private Garvanex.Controls.UserControls.GarvanexTextBox _videoLostTime;
        /// <summary>
        /// Scrollable wrapper docked to the top and holding _table. SetChildIndex puts it in front
        /// of Header in z-order.
        /// </summary>
        private Garvanex.Controls.Controls.GarvanexScrollableControl _container;

        /// <summary>
        /// Each editor's row comes from the row argument of Controls.Add, not from the order of the
        /// calls: title 0, organization 1, recording 2, main storage 3, substream recording 4,
        /// substream storage 5, edge recording 6, edge storage 7, video loss 8.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Channel));
            _table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _videoLostTime = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _edgeStreamStorage = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _edgeStreamRecordingConfiguration = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _substreamStorage = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _mainstreamStorage = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _substreamRecordingConfig = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _recordingConfig = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _organization = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_videoLostTime.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_edgeStreamStorage.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_edgeStreamRecordingConfiguration.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_substreamStorage.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_mainstreamStorage.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_substreamRecordingConfig.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_recordingConfig.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_organization.IconTextEditProperties)).BeginInit();
            _container.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _table
            //
            resources.ApplyResources(this._table, "_table");
            _table.Controls.Add(_videoLostTime, 0, 8);
            _table.Controls.Add(_edgeStreamStorage, 0, 7);
            _table.Controls.Add(_edgeStreamRecordingConfiguration, 0, 6);
            _table.Controls.Add(_substreamStorage, 0, 5);
            _table.Controls.Add(_mainstreamStorage, 0, 3);
            _table.Controls.Add(_substreamRecordingConfig, 0, 4);
            _table.Controls.Add(_title, 0, 0);
            _table.Controls.Add(_recordingConfig, 0, 2);
            _table.Controls.Add(_organization, 0, 1);
            _table.Name = "_table";
            // 
            // _videoLostTime
            // 
            resources.ApplyResources(this._videoLostTime, "_videoLostTime");
            _videoLostTime.EditMaximumSize = new System.Drawing.Size(380, 0);
            _videoLostTime.Name = "_videoLostTime";
            _videoLostTime.TextEditProperties.NullText = resources.GetString("_videoLostTime.TextEditProperties.NullText");
            _videoLostTime.TextEditProperties.UseChangedBackColor = true;
            // 
            // _edgeStreamStorage
            // 
            resources.ApplyResources(this._edgeStreamStorage, "_edgeStreamStorage");
            _edgeStreamStorage.EditMaximumSize = new System.Drawing.Size(380, 0);
            _edgeStreamStorage.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _edgeStreamStorage.IconTextEditProperties.Image = ((System.Drawing.Image)(null));
            _edgeStreamStorage.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _edgeStreamStorage.IconTextEditProperties.NullText = resources.GetString("_edgeStreamStorage.IconTextEditProperties.NullText");
            _edgeStreamStorage.IconTextEditProperties.ReadOnly = true;
            _edgeStreamStorage.IconTextEditProperties.UseChangedBackColor = true;
            _edgeStreamStorage.IsButtonVisible = true;
            _edgeStreamStorage.Name = "_edgeStreamStorage";
            // 
            // _edgeStreamRecordingConfiguration
            // 
            resources.ApplyResources(this._edgeStreamRecordingConfiguration, "_edgeStreamRecordingConfiguration");
            _edgeStreamRecordingConfiguration.EditMaximumSize = new System.Drawing.Size(380, 0);
            _edgeStreamRecordingConfiguration.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _edgeStreamRecordingConfiguration.IconTextEditProperties.Image = ((System.Drawing.Image)(null));
            _edgeStreamRecordingConfiguration.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _edgeStreamRecordingConfiguration.IconTextEditProperties.NullText = resources.GetString("_edgeStreamRecordingConfiguration.IconTextEditProperties.NullText");
            _edgeStreamRecordingConfiguration.IconTextEditProperties.ReadOnly = true;
            _edgeStreamRecordingConfiguration.IconTextEditProperties.UseChangedBackColor = true;
            _edgeStreamRecordingConfiguration.IsButtonVisible = true;
            _edgeStreamRecordingConfiguration.Name = "_edgeStreamRecordingConfiguration";
            // 
            // _substreamStorage
            //
            resources.ApplyResources(this._substreamStorage, "_substreamStorage");
            _substreamStorage.EditMaximumSize = new System.Drawing.Size(380, 0);
            _substreamStorage.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _substreamStorage.IconTextEditProperties.Image = ((System.Drawing.Image)(null));
            _substreamStorage.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _substreamStorage.IconTextEditProperties.NullText = resources.GetString("_substreamStorage.IconTextEditProperties.NullText");
            _substreamStorage.IconTextEditProperties.ReadOnly = true;
            _substreamStorage.IconTextEditProperties.UseChangedBackColor = true;
            _substreamStorage.IsButtonVisible = true;
            _substreamStorage.Name = "_substreamStorage";
            // 
            // _mainstreamStorage
            // 
            resources.ApplyResources(this._mainstreamStorage, "_mainstreamStorage");
            _mainstreamStorage.EditMaximumSize = new System.Drawing.Size(380, 0);
            _mainstreamStorage.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _mainstreamStorage.IconTextEditProperties.Image = ((System.Drawing.Image)(null));
            _mainstreamStorage.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _mainstreamStorage.IconTextEditProperties.NullText = resources.GetString("_mainstreamStorage.IconTextEditProperties.NullText");
            _mainstreamStorage.IconTextEditProperties.ReadOnly = true;
            _mainstreamStorage.IconTextEditProperties.UseChangedBackColor = true;
            _mainstreamStorage.IsButtonVisible = true;
            _mainstreamStorage.Name = "_mainstreamStorage";
            // 
            // _substreamRecordingConfig
            // 
            resources.ApplyResources(this._substreamRecordingConfig, "_substreamRecordingConfig");
            _substreamRecordingConfig.EditMaximumSize = new System.Drawing.Size(380, 0);
            _substreamRecordingConfig.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _substreamRecordingConfig.IconTextEditProperties.Image = ((System.Drawing.Image)(null));
            _substreamRecordingConfig.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _substreamRecordingConfig.IconTextEditProperties.NullText = resources.GetString("_substreamRecordingConfig.IconTextEditProperties.NullText");
            _substreamRecordingConfig.IconTextEditProperties.ReadOnly = true;
            _substreamRecordingConfig.IconTextEditProperties.UseChangedBackColor = true;
            _substreamRecordingConfig.IsButtonVisible = true;
            _substreamRecordingConfig.Name = "_substreamRecordingConfig";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            _title.TextEditProperties.NullText = resources.GetString("_titleDetailedTextbox.TextEditProperties.NullText");
            _title.TextEditProperties.ReadOnly = true;
            _title.TextEditProperties.UseChangedBackColor = true;
            // 
            // _recordingConfig
            // 
            resources.ApplyResources(this._recordingConfig, "_recordingConfig");
            _recordingConfig.EditMaximumSize = new System.Drawing.Size(380, 0);
            _recordingConfig.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _recordingConfig.IconTextEditProperties.Image = ((System.Drawing.Image)(null));
            _recordingConfig.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _recordingConfig.IconTextEditProperties.NullText = resources.GetString("_recordingConfig.IconTextEditProperties.NullText");
            _recordingConfig.IconTextEditProperties.ReadOnly = true;
            _recordingConfig.IconTextEditProperties.UseChangedBackColor = true;
            _recordingConfig.IsButtonVisible = true;
            _recordingConfig.Name = "_recordingConfig";
            // 
            // _organization
            // 
            resources.ApplyResources(this._organization, "_organization");
            _organization.EditMaximumSize = new System.Drawing.Size(380, 0);
            _organization.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _organization.IconTextEditProperties.Image = ((System.Drawing.Image)(null));
            _organization.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _organization.IconTextEditProperties.NullText = resources.GetString("_organization.IconTextEditProperties.NullText");
            _organization.IconTextEditProperties.ReadOnly = true;
            _organization.IconTextEditProperties.UseChangedBackColor = true;
            _organization.IsButtonVisible = true;
            _organization.Name = "_organization";
            // 
            // _container
            // 
            _container.Control = this._table;
            _container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            _container.Controls.Add(this._table);
            resources.ApplyResources(this._container, "_container");
            _container.Name = "_container";
            _container.TabStop = false;
            // 
            // Channel
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_container);
            Name = "Channel";
            Controls.SetChildIndex(this.Header, 0);
            Controls.SetChildIndex(this._container, 0);
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_videoLostTime.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_edgeStreamStorage.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_edgeStreamRecordingConfiguration.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_substreamStorage.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_mainstreamStorage.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_substreamRecordingConfig.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_recordingConfig.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_organization.IconTextEditProperties)).EndInit();
            _container.ResumeLayout(false);
            _container.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
