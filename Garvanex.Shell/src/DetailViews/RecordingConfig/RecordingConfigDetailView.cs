/*
 * A WinForms detail page for editing a recording configuration. InitializeComponent builds a
 * one-column table of four text boxes and a controller editor. When the page loads, it binds those
 * editors to the view model and then attaches one shared error manager to all five. The ViewModel
 * property must be set before the control loads, because OnLoad reads it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using DevExpress.XtraEditors;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    public class RecordingConfigDetailView : DetailPageView
    {

        #region Properties

        private RecordingConfigurationDetailViewModel _viewModel;

        private IContainer components;
        private GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private GarvanexTextBox _durationQuotaDetailedTextbox;
        private GarvanexTextBox _amountQuotaDetailedTextbox;
        private GarvanexTextBox _prerecordingIntervalDetailedTextbox;
        private GarvanexIconEditBox _controlledByEdit;
        private GarvanexTextBox _titleDetailedTextbox;

        public RecordingConfigDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException for any object that is not a
            // RecordingConfigurationDetailViewModel.
            set { _viewModel = (RecordingConfigurationDetailViewModel) value; }
        }
            
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();

            // One error manager, whose data source is the view model, is shared by every editor
            // set up below.
            var errorManager = new DxPropertyErrorManager(this) {DataSource = _viewModel};

            _titleDetailedTextbox.TextEdit.SetupErrorProvider(errorManager);
            _amountQuotaDetailedTextbox.TextEdit.SetupErrorProvider(errorManager);
            _durationQuotaDetailedTextbox.TextEdit.SetupErrorProvider(errorManager);
            _prerecordingIntervalDetailedTextbox.TextEdit.SetupErrorProvider(errorManager);
            _controlledByEdit.GarvanexIconTextEditButton.IconTextEdit.SetupErrorProvider(errorManager);
        }

        private void BindViewModel()
        {
            // These four bindings are two-way, and OnPropertyChanged writes each Text change to
            // the view model immediately instead of waiting for validation.
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_amountQuotaDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.MaxAmount, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_durationQuotaDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.MaxDuration, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_prerecordingIntervalDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.PrerecordingInterval, DataSourceUpdateMode.OnPropertyChanged);
            // The controller title and image are one-way only, so they change solely through
            // ChangeControllerCommand on the editor's button.
            ControlBindings.AddOneWayBinding(_controlledByEdit.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.ControllerTitle, false);
            ControlBindings.AddOneWayBinding(_controlledByEdit.GarvanexIconTextEditButton.IconTextEdit, x => (object) x.Image, _viewModel, x => x.ControllerImage, false);
            ControlBindings.AddCommandBinding(_controlledByEdit.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeControllerCommand, BindingOptions.OneWay, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Table rows 0 to 4 hold title, controller, prerecording interval, amount quota and
        /// duration quota. Each editor's width is capped at 380, and the remaining layout comes
        /// from resources.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(RecordingConfigDetailView));
            this.garvanexTableLayoutPanel1 = new GarvanexTableLayoutPanel();
            this._durationQuotaDetailedTextbox = new GarvanexTextBox();
            this._amountQuotaDetailedTextbox = new GarvanexTextBox();
            this._prerecordingIntervalDetailedTextbox = new GarvanexTextBox();
            this._controlledByEdit = new GarvanexIconEditBox();
            this._titleDetailedTextbox = new GarvanexTextBox();
            ((ISupportInitialize)(this.Panel)).BeginInit();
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
            this.garvanexTableLayoutPanel1.Controls.Add(this._durationQuotaDetailedTextbox, 0, 4);
            this.garvanexTableLayoutPanel1.Controls.Add(this._amountQuotaDetailedTextbox, 0, 3);
            this.garvanexTableLayoutPanel1.Controls.Add(this._prerecordingIntervalDetailedTextbox, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._controlledByEdit, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _durationQuotaDetailedTextbox
            // 
            resources.ApplyResources(this._durationQuotaDetailedTextbox, "_durationQuotaDetailedTextbox");
            this._durationQuotaDetailedTextbox.EditMaximumSize = new Size(380, 0);
            this._durationQuotaDetailedTextbox.Name = "_durationQuotaDetailedTextbox";
            // 
            // _amountQuotaDetailedTextbox
            // 
            resources.ApplyResources(this._amountQuotaDetailedTextbox, "_amountQuotaDetailedTextbox");
            this._amountQuotaDetailedTextbox.EditMaximumSize = new Size(380, 0);
            this._amountQuotaDetailedTextbox.Name = "_amountQuotaDetailedTextbox";
            // 
            // _prerecordingIntervalDetailedTextbox
            // 
            resources.ApplyResources(this._prerecordingIntervalDetailedTextbox, "_prerecordingIntervalDetailedTextbox");
            this._prerecordingIntervalDetailedTextbox.EditMaximumSize = new Size(380, 0);
            this._prerecordingIntervalDetailedTextbox.Name = "_prerecordingIntervalDetailedTextbox";
            // 
            // _controlledByEdit
            // 
            resources.ApplyResources(this._controlledByEdit, "_controlledByEdit");
            this._controlledByEdit.EditMaximumSize = new Size(380, 0);
            this._controlledByEdit.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._controlledByEdit.IsButtonVisible = true;
            this._controlledByEdit.Name = "_controlledByEdit";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // RecordingConfigDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "RecordingConfigDetailView";
            ((ISupportInitialize)(this.Panel)).EndInit();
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
