namespace Garvanex.Shell.Views.DetailViews.Action
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.Data.Localization;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Tools;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using Garvanex.Shell.Properties;

    public class SnmpTrapActionDetailView : GarvanexXtraView
    {
        public SnmpTrapActionDetailView()
        {
            this.InitializeComponent();
            FieldMenu.Create(this._message.MemoEdit);
            FieldPopupManager.Create(this.Panel).Register(this._message.MemoEdit);
            Ui.DefaultUi(this._actionType.ImageComboBoxEdit.Properties);
        }

        private SnmpTrapActionDetailViewModel MyViewModel
        {
            get { return (SnmpTrapActionDetailViewModel)this.ViewModel; }
        }

        protected override void UnbindViewModel()
        {
            this.ControlBindings.Clear();
            this._actionType.ImageComboBoxEdit.Properties.Items.Clear();
        }

        protected override void BindViewModel()
        {
            var items = this.MyViewModel.IsNew ? ((ActionViewModel)this.MyViewModel.ParentViewModel).KnownNewActionTypes : ((ActionViewModel)this.MyViewModel.ParentViewModel).KnownActionTypes;
            foreach (var item in items)
            {
                this._actionType.ImageComboBoxEdit.Properties.Items.Add(new ImageComboBoxItem(item.GetDisplayName(), item, -1));
            }
            this.ControlBindings.AddBinding(this._actionType.ImageComboBoxEdit, x => x.EditValue, this.MyViewModel, x => x.ActionType);
            this.ControlBindings.AddBinding(this._actionType.ImageComboBoxEdit, x => x.Enabled, this.MyViewModel, x => x.IsNew);
            this._actionType.ImageComboBoxEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
            this.ControlBindings.AddBinding(this._title.TextEdit, x => x.Text, this.MyViewModel, x => x.Title);
            this.ControlBindings.AddOneWayBinding(this._target.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, this.MyViewModel, x => x.TargetTitle);
            this.ControlBindings.AddOneWayBinding(this._target.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, this.MyViewModel, x => x.TargetImage);
            this.ControlBindings.AddCommandBinding(this._target.GarvanexIconTextEditButton.SimpleButton, this.MyViewModel.ChangeTargetCommand);
            this.ControlBindings.AddBinding(this._host.TextEdit, x => x.Text, this.MyViewModel, x => x.Host);
            this.ControlBindings.AddBinding(this._port.TextEdit, x => x.Text, this.MyViewModel, x => x.Port);
            this.ControlBindings.AddBinding(this._community.TextEdit, x => x.Text, this.MyViewModel, x => x.Community);
            this.ControlBindings.AddBinding(this._trapOid.TextEdit, x => x.Text, this.MyViewModel, x => x.TrapOid);
            this.ControlBindings.AddBinding(this._message.MemoEdit, x => x.Text, this.MyViewModel, x => x.Message);

            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.MyViewModel });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnmpTrapActionDetailView));
            this.Scrollable = new GarvanexScrollableControl();
            this.Panel = new GarvanexPanel();
            this.Table = new GarvanexTableLayoutPanel();
            this._trapOid = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._port = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._host = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._message = new Garvanex.Controls.UserControls.GarvanexMemoBox();
            this._community = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._actionType = new Garvanex.Controls.UserControls.GarvanexImageComboBox();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trapOid.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._message.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._community.TextEditProperties)).BeginInit();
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
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this._trapOid, 0, 6);
            this.Table.Controls.Add(this._port, 0, 4);
            this.Table.Controls.Add(this._host, 0, 3);
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._message, 0, 7);
            this.Table.Controls.Add(this._community, 0, 5);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _trapOid
            // 
            resources.ApplyResources(this._trapOid, "_trapOid");
            this._trapOid.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._trapOid.Name = "_trapOid";
            this._trapOid.TextEditProperties.ReadOnly = true;
            // 
            // _port
            // 
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.Name = "_port";
            // 
            // _host
            // 
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._host.Name = "_host";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _message
            // 
            resources.ApplyResources(this._message, "_message");
            this._message.MemoEditProperties.MaxLength = 1024;
            this._message.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._message.Name = "_message";
            // 
            // _community
            // 
            resources.ApplyResources(this._community, "_community");
            this._community.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._community.Name = "_community";
            this._community.TextEditProperties.MaxLength = 32;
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
            // SnmpTrapActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "SnmpTrapActionDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trapOid.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._message.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._community.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;
        private GarvanexTableLayoutPanel Table;
        private GarvanexTextBox _title;
        protected GarvanexImageComboBox _actionType;
        private GarvanexIconEditBox _target;
        private GarvanexMemoBox _message;
        private System.ComponentModel.IContainer components;
        private GarvanexTextBox _community;
        private GarvanexTextBox _port;
        private GarvanexTextBox _host;
        private GarvanexTextBox _trapOid;
    }
}
