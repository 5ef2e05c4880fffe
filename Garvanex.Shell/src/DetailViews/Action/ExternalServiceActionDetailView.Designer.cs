namespace Garvanex.Shell.Views.DetailViews.Action
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using CentralServer;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using static Garvanex.Controls.Helpers.LookupHelpers;
    using Garvanex.Controls.UserControls;
    using Garvanex.Data.Localization;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Utililities;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    public class ExternalServiceActionDetailView : GarvanexXtraView
    {
        private RepositoryItemLookUpEditManager _targetActionManager;

        private System.ComponentModel.IContainer components;
        private GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;
        private global::Garvanex.Controls.Layouts.GarvanexTableLayoutPanel Table;
        private GarvanexTextBox _title;
        protected global::Garvanex.Controls.UserControls.GarvanexImageComboBox _actionType;
        private GarvanexIconEditBox _target;
        private GarvanexIconEditBox _externalService;
        private GarvanexLookupEditBox _targetAction;

        public ExternalServiceActionDetailView()
        {
            InitializeComponent();
            Ui.DefaultUi(_actionType.ImageComboBoxEdit.Properties);
            _targetAction.LookUpEdit.Properties.FormatForLookupEntry();
            _targetActionManager = new RepositoryItemLookUpEditManager(_targetAction.LookUpEdit.Properties);
        }

        private ExternalServiceActionDetailViewModel MyViewModel
        {
            get { return (ExternalServiceActionDetailViewModel)ViewModel; }
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
            _actionType.ImageComboBoxEdit.Properties.Items.Clear();
        }

        protected override void BindViewModel()
        {
            IEnumerable<ActionTypes> knownActionTypes = MyViewModel.IsNew
                                                            ? ((ActionViewModel)MyViewModel.ParentViewModel).KnownNewActionTypes
                                                            : ((ActionViewModel)MyViewModel.ParentViewModel).KnownActionTypes;
            foreach (ActionTypes knownActionType in knownActionTypes)
            {
                _actionType.ImageComboBoxEdit.Properties.Items.Add(
                    new ImageComboBoxItem(knownActionType.GetDisplayName(), knownActionType));
            }

            // Delegate all the binding work to code
            ControlBindings.AddBinding(
                _actionType.ImageComboBoxEdit,
                x => x.EditValue,
                MyViewModel,
                x => x.ActionType);
            ControlBindings.AddBinding(
                _actionType.ImageComboBoxEdit,
                x => x.Enabled,
                MyViewModel,
                x => x.IsNew);
            _actionType.ImageComboBoxEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.Text,
                MyViewModel,
                x => x.Title);

            ControlBindings.AddOneWayBinding(
                _target.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Text,
                MyViewModel,
                x => x.TargetTitle);

            ControlBindings.AddOneWayBinding(
                _target.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Image,
                MyViewModel,
                x => x.TargetImage);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, MyViewModel.ChangeTargetCommand);

            ControlBindings.AddOneWayBinding(
                _target,
                x => x.Visible,
                MyViewModel,
                x => x.IsTargetAssignable);

            ControlBindings.AddOneWayBinding(
                _externalService.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                MyViewModel,
                x => x.ExternalServiceProperty.Text);

            ControlBindings.AddOneWayBinding(
                _externalService.GarvanexIconTextEditButton.IconTextEdit,
                x => x.Image,
                MyViewModel,
                x => x.ExternalServiceProperty.Image);
            ControlBindings.AddCommandBinding(_externalService.GarvanexIconTextEditButton.SimpleButton, MyViewModel.SelectExternalServiceCommand);

            _targetActionManager.BindLookupEditSource(MyViewModel.Actions);
            _targetActionManager.HandleEmpty(string.Empty, "none").HandleNotInList(MyViewModel.ActionTitle);
            ControlBindings.AddActionBinding(this, MyViewModel, x => x.ActionId, (view, model) => _targetActionManager.HandleNotInList(model.ActionTitle));

            ControlBindings.AddBinding(
                _targetAction.LookUpEdit, 
                x => x.EditValue, 
                MyViewModel, 
                x => x.ActionId);

            MyViewModel.FieldNames = new Dictionary<string, string>()
            {
                {
                    ReflectionHelpers.GetPropertyName((ExternalServiceActionDetailViewModel x) => x.Title), _title.Caption
                },
                {
                    ReflectionHelpers.GetPropertyName((ExternalServiceActionDetailViewModel x) => x.ActionId),
                    _targetAction.Caption
                }
            };

            MyViewModel.ExternalServiceProperty.FieldNames = new Dictionary<string, string>()
            {
                {
                    ReflectionHelpers.GetPropertyName((ImageTextProperty x) => x.Text),
                    _externalService.Caption
                }
            };

            ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = ViewModel
                });
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceActionDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._targetAction = new GarvanexLookupEditBox();
            this._externalService = new GarvanexIconEditBox();
            this._target = new GarvanexIconEditBox();
            this._title = new GarvanexTextBox();
            this._actionType = new GarvanexImageComboBox();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._externalService.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.Controls.Add(this.Panel);
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.TabStop = false;
            // 
            // Panel
            // 
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this._targetAction, 0, 4);
            this.Table.Controls.Add(this._externalService, 0, 3);
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _targetAction
            // 
            resources.ApplyResources(this._targetAction, "_targetAction");
            this._targetAction.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._targetAction.Name = "_targetAction";
            // 
            // _externalService
            // 
            resources.ApplyResources(this._externalService, "_externalService");
            this._externalService.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._externalService.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._externalService.IconTextEditProperties.Image = null;
            this._externalService.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._externalService.IconTextEditProperties.ReadOnly = true;
            this._externalService.IsButtonVisible = true;
            this._externalService.Name = "_externalService";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _actionType
            // 
            resources.ApplyResources(this._actionType, "_actionType");
            this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._actionType.Name = "_actionType";
            // 
            // ExternalServiceActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "ExternalServiceActionDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._externalService.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
