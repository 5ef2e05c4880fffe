/*
 * A Windows Forms detail view for editing an action that activates a recording profile. It places
 * a title text box and two icon edit boxes, one for the target and one for the recording profile,
 * in three rows of a table layout. OnBindViewModel connects these controls to an
 * ActivateRecordingProfileActionDetailViewModel. The ViewModel property must be assigned before
 * OnBindViewModel runs, because the bindings read _viewModel directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.DataAnnotations;

using DevExpress.XtraEditors;

using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Action
{
	/// <summary>
    /// A DetailView of Activate Recording Profile Action.
	/// </summary>
    public class ActivateRecordingProfileActionDetailView: ActionDetailView
	{
        /// <summary>
        /// Typed copy of the view model, set only through the ViewModel setter and read by the
        /// bindings.
        /// </summary>
        private ActivateRecordingProfileActionDetailViewModel _viewModel;

        /// <summary>
        /// Constructor
        /// </summary>
        public ActivateRecordingProfileActionDetailView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The View Model object
        /// </summary>
        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException for any other view model type. Null passes the
            // cast and leaves the field null.
            set { _viewModel = (ActivateRecordingProfileActionDetailViewModel)value; }
        }

        /// <summary>
        /// Binds control to model.
        /// </summary>
        protected override void OnBindViewModel()
        {
            // The title is the only two-way binding. With OnPropertyChanged, each edit reaches the
            // view model at once rather than when focus leaves the control.
            ControlBindings.AddBinding(
                _title.TextEdit, x => x.Text,
                _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
            // Target text and image are one-way, so the box only shows what the view model
            // reports. The target is changed only through the button's command.
            ControlBindings.AddOneWayBinding(
                _target.GarvanexIconTextEditButton.IconTextEdit, x => x.Text,
                _viewModel, x => x.TargetTitle);
            ControlBindings.AddOneWayBinding(
                _target.GarvanexIconTextEditButton.IconTextEdit, x => x.Image,
                _viewModel, x => x.TargetImage);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton,
                _viewModel.ChangeTargetCommand);
            // The recording profile box follows the same pattern as the target. Its text shows the
            // "none" title until a profile is chosen, and its image stays null until then.
            ControlBindings.AddOneWayBinding(
                _recordingProfile.GarvanexIconTextEditButton.IconTextEdit, x => x.Text,
                _viewModel, x => x.RecordingProfileTitle);
            ControlBindings.AddOneWayBinding(
                _recordingProfile.GarvanexIconTextEditButton.IconTextEdit, x => x.Image,
                _viewModel, x => x.RecordingProfileImage);
            ControlBindings.AddCommandBinding(_recordingProfile.GarvanexIconTextEditButton.SimpleButton,
                _viewModel.ChangeRecordingProfileCommand);
        }


        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer
            // path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ActivateRecordingProfileActionDetailView));
            _garvanexTableLayoutPanel1 = new GarvanexTableLayoutPanel();
            _recordingProfile = new GarvanexIconEditBox();
            _target = new GarvanexIconEditBox();
            _title = new GarvanexTextBox();
            ((ISupportInitialize)(Panel)).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _garvanexTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // Panel
            // 
            Panel.Controls.Add(_garvanexTableLayoutPanel1);
            resources.ApplyResources(Panel, "Panel");
            Panel.Controls.SetChildIndex(_garvanexTableLayoutPanel1, 0);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(_garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            _garvanexTableLayoutPanel1.Controls.Add(_recordingProfile, 0, 2);
            _garvanexTableLayoutPanel1.Controls.Add(_target, 0, 1);
            _garvanexTableLayoutPanel1.Controls.Add(_title, 0, 0);
            _garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // _recordingProfile
            // 
            resources.ApplyResources(_recordingProfile, "_recordingProfile");
            _recordingProfile.EditMaximumSize = new System.Drawing.Size(380, 0);
            _recordingProfile.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _recordingProfile.IsButtonVisible = true;
            _recordingProfile.Name = "_recordingProfile";
            // 
            // _target
            // 
            resources.ApplyResources(_target, "_target");
            _target.EditMaximumSize = new System.Drawing.Size(380, 0);
            _target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _target.IsButtonVisible = true;
            _target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            // 
            // ActivateRecordingProfileActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ActivateRecordingProfileActionDetailView";
            ((ISupportInitialize)(Panel)).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _garvanexTableLayoutPanel1.ResumeLayout(false);
            _garvanexTableLayoutPanel1.PerformLayout();
            ResumeLayout(false);

        }

        private IContainer components;
        private Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        /// <summary>
        /// The three editors fill rows 0, 1 and 2 of _garvanexTableLayoutPanel1: title, target,
        /// then recording profile.
        /// </summary>
        private Controls.UserControls.GarvanexTextBox _title;
        private Controls.UserControls.GarvanexIconEditBox _target;
        private Controls.UserControls.GarvanexIconEditBox _recordingProfile;

        #endregion
    }
}
