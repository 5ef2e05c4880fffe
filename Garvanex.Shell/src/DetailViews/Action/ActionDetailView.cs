/*
 * Shows and edits the action type of an action as a combo box on a detail page. The constructor
 * builds the controls and applies default editor settings. On load, outside the designer, the
 * combo is filled with the action types that the parent view model allows. Its value and enabled
 * state are then bound, an error manager is attached, and finally the OnBindViewModel hook lets
 * subclasses add their own bindings. The ViewModel must be an ActionDetailViewModel whose parent
 * is an ActionViewModel, or the casts throw.
 */
namespace Garvanex.Shell.Views.DetailViews.Action
{
    using System;
    using System.Windows.Forms;

    using CentralServer;
    using Controls;
    using Controls.Helpers;
    using Garvanex.Data.Localization;
    using Properties;

    public class ActionDetailView : DetailPageView
    {
        private System.ComponentModel.IContainer components;
        private Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;
        protected Controls.UserControls.GarvanexImageComboBox _actionType;

        public ActionDetailView()
        {
            InitializeComponent();

            Ui.DefaultUi(_actionType.ImageComboBoxEdit.Properties);
        }

        /// <summary>
        /// The cast runs on every read, so a ViewModel of any other type throws
        /// InvalidCastException here.
        /// </summary>
        private ActionDetailViewModel ActionDetailViewModel
            {
                get
                    {
                        return (ActionDetailViewModel)ViewModel;
                    }
            }

        protected override void OnLoad(EventArgs e)
        {
            // Returning before base.OnLoad means that in the designer neither the Load event nor
            // any binding runs.
            if (DesignMode)
                return;

            base.OnLoad(e);

            BindViewModel();
        }

        protected virtual void OnBindViewModel()
        {
        }

        private void BindViewModel()
        {
            // New actions are offered KnownNewActionTypes and existing ones KnownActionTypes, so
            // the list can differ between creating and editing.
            var actionTypes = (ActionDetailViewModel.IsNew) ?
                ((ActionViewModel)ActionDetailViewModel.ParentViewModel).KnownNewActionTypes :
                ((ActionViewModel)ActionDetailViewModel.ParentViewModel).KnownActionTypes;

            foreach (ActionTypes actionType in actionTypes)
            {
                // Image index -1 gives each item no image.
                _actionType.ImageComboBoxEdit.Properties.Items.Add(
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(
                        Utils.GetDisplayName(actionType),
                        actionType,
                        -1));
            }

            ControlBindings.AddBinding(
                _actionType.ImageComboBoxEdit,
                x => x.EditValue,
                ActionDetailViewModel,
                x => x.ActionType,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
                _actionType.ImageComboBoxEdit,
                x => x.Enabled,
                ActionDetailViewModel,
                x => x.IsActionTypeChangeAllowed,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            _actionType.ImageComboBoxEdit.Properties.NullValuePrompt = Resources.ActionDetailView_ActionType_NullValuePrompt;
            
            ControlBindings.Register(
                new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // This call runs last, so subclass bindings find the combo, its bindings and the error
            // manager already in place.
            OnBindViewModel();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionDetailView));
            this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._actionType = new Garvanex.Controls.UserControls.GarvanexImageComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._innerTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._innerTableLayoutPanel);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
            this._innerTableLayoutPanel.Controls.Add(this._actionType, 0, 0);
            this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // _actionType
            // 
            resources.ApplyResources(this._actionType, "_actionType");
            this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._actionType.Name = "_actionType";
            // 
            // ActionDetailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Name = "ActionDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._innerTableLayoutPanel.ResumeLayout(false);
            this._innerTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
