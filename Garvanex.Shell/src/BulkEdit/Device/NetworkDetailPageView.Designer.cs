namespace Garvanex.Shell.Views.BulkEdit.Device
{
    using Controls;
    using Garvanex.Controls;
    using Garvanex.Controls.BaseUserControls;
    using Controls.Controls;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Garvanex.Infrastructure.Bindings;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using Garvanex.Controls.Helpers;
    using Infrastructure.Utililities;
    using Shell.Properties;
    using Timer = System.Windows.Forms.Timer;

    partial class NetworkDetailPageView
    {       
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private GarvanexTextBox _host;
        private GarvanexTextBox _port;
        private GarvanexTextBox _username;
        private GarvanexCheckedPasswordBox2 _password;
        private Garvanex.Controls.Controls.GarvanexScrollableControl _container;
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.BulkEdit.Device.NetworkDetailPageView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._host = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._port = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._username = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._password = new Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2();
            this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            ((System.Windows.Forms.Control) (this._table)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._username.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._password.TextEdit2Properties)).BeginInit();
            ((System.Windows.Forms.Control) (this._container)).SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            ((System.Windows.Forms.TableLayoutPanel) (this._table)).Controls.Add(this._host, 0, 0);
            ((System.Windows.Forms.TableLayoutPanel) (this._table)).Controls.Add(this._port, 0, 1);
            ((System.Windows.Forms.TableLayoutPanel) (this._table)).Controls.Add(this._username, 0, 2);
            ((System.Windows.Forms.TableLayoutPanel) (this._table)).Controls.Add(this._password, 0, 3);
            ((System.Windows.Forms.Control) (this._table)).Name = "_table";
            // 
            // _host
            // 
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            ((System.Windows.Forms.Control) (this._host)).Name = "_host";
            ((DevExpress.XtraEditors.Repository.RepositoryItem) (this._host.TextEditProperties)).NullText = resources.GetString("_host.TextEditProperties.NullText");
            this._host.TextEditProperties.UseChangedBackColor = true;
            // 
            // _port
            // 
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            ((System.Windows.Forms.Control) (this._port)).Name = "_port";
            ((DevExpress.XtraEditors.Repository.RepositoryItem) (this._port.TextEditProperties)).NullText = resources.GetString("_port.TextEditProperties.NullText");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit) (this._port.TextEditProperties)).ShowNullValuePromptWhenFocused = true;
            this._port.TextEditProperties.UseChangedBackColor = true;
            // 
            // _username
            // 
            resources.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
            ((System.Windows.Forms.Control) (this._username)).Name = "_username";
            ((DevExpress.XtraEditors.Repository.RepositoryItem) (this._username.TextEditProperties)).NullText = resources.GetString("_username.TextEditProperties.NullText");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit) (this._username.TextEditProperties)).ShowNullValuePromptWhenFocused = true;
            this._username.TextEditProperties.UseChangedBackColor = true;
            // 
            // _password
            // 
            resources.ApplyResources(this._password, "_password");
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit) (this._password.CheckEditProperties)).Caption = resources.GetString("_password.CheckEditProperties.Caption");
            this._password.CheckEditProperties.UseChangedBackColor = true;
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = false;
            this._password.IsReenterPasswordEnabled = false;
            ((System.Windows.Forms.Control) (this._password)).Name = "_password";
            this._password.TextEdit1Properties.UseChangedBackColor = true;
            this._password.TextEdit2Properties.UseChangedBackColor = true;
            // 
            // _container
            // 
            this._container.Control = this._table;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            ((System.Windows.Forms.Control) (this._container)).Controls.Add(this._table);
            resources.ApplyResources(this._container, "_container");
            ((System.Windows.Forms.Control) (this._container)).Name = "_container";
            ((System.Windows.Forms.Control) (this._container)).TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "NetworkDetailPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            ((System.Windows.Forms.Control) (this._table)).ResumeLayout(false);
            ((System.Windows.Forms.Control) (this._table)).PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._username.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._password.TextEdit2Properties)).EndInit();
            ((System.Windows.Forms.Control) (this._container)).ResumeLayout(false);
            ((System.Windows.Forms.Control) (this._container)).PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
