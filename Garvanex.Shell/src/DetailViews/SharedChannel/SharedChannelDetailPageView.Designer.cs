namespace Garvanex.Shell.Views.DetailViews.SharedChannel
{
    partial class SharedChannelDetailPageView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.Controls.GarvanexScrollableControl _container;
        private Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Controls.UserControls.GarvanexTextBox _rtmpUrl;
        private Controls.UserControls.GarvanexLookupEditBox _sharingType;
        private Controls.UserControls.GarvanexIconEditBox _channel;
        private Controls.UserControls.GarvanexCheckBox _useSubstream;
        private Controls.UserControls.GarvanexCheckBox _useAudio;
 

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SharedChannelDetailPageView));
            this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._useAudio = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._useSubstream = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._channel = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._sharingType = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._rtmpUrl = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._authenicationTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._password = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._authentication = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._username = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._useAudio.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._useSubstream.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._channel.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rtmpUrl.TextEditProperties)).BeginInit();
            this._authenicationTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._authentication.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _container
            // 
            this._container.Control = this._table;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            this._container.Controls.Add(this._table);
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            this._container.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._useAudio, 0, 3);
            this._table.Controls.Add(this._useSubstream, 0, 2);
            this._table.Controls.Add(this._channel, 0, 1);
            this._table.Controls.Add(this._sharingType, 0, 0);
            this._table.Controls.Add(this._rtmpUrl, 0, 4);
            this._table.Controls.Add(this._authenicationTable, 0, 5);
            this._table.Name = "_table";
            // 
            // _useAudio
            // 
            resources.ApplyResources(this._useAudio, "_useAudio");
            // 
            // _useAudio.CheckEditProperties
            // 
            this._useAudio.CheckEditProperties.Caption = resources.GetString("_useAudio.CheckEditProperties.Caption");
            this._useAudio.Checked = false;
            this._useAudio.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._useAudio.IsDescriptionVisible = true;
            this._useAudio.Name = "_useAudio";
            // 
            // _useSubstream
            // 
            resources.ApplyResources(this._useSubstream, "_useSubstream");
            // 
            // _useSubstream.CheckEditProperties
            // 
            this._useSubstream.CheckEditProperties.Caption = resources.GetString("_useSubstream.CheckEditProperties.Caption");
            this._useSubstream.Checked = false;
            this._useSubstream.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._useSubstream.IsDescriptionVisible = true;
            this._useSubstream.Name = "_useSubstream";
            // 
            // _channel
            // 
            resources.ApplyResources(this._channel, "_channel");
            this._channel.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._channel.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._channel.IconTextEditProperties.Image = null;
            this._channel.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._channel.IconTextEditProperties.ReadOnly = true;
            this._channel.IsButtonVisible = true;
            this._channel.Name = "_channel";
            // 
            // _sharingType
            // 
            resources.ApplyResources(this._sharingType, "_sharingType");
            this._sharingType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._sharingType.Name = "_sharingType";
            // 
            // _rtmpUrl
            // 
            resources.ApplyResources(this._rtmpUrl, "_rtmpUrl");
            this._rtmpUrl.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._rtmpUrl.Name = "_rtmpUrl";
            // 
            // _authenicationTable
            // 
            resources.ApplyResources(this._authenicationTable, "_authenicationTable");
            this._authenicationTable.Controls.Add(this._password, 0, 2);
            this._authenicationTable.Controls.Add(this._authentication, 0, 0);
            this._authenicationTable.Controls.Add(this._username, 0, 1);
            this._authenicationTable.Name = "_authenicationTable";
            // 
            // _password
            // 
            resources.ApplyResources(this._password, "_password");
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.Name = "_password";
            this._password.TextEditProperties.UseSystemPasswordChar = true;
            // 
            // _authentication
            // 
            resources.ApplyResources(this._authentication, "_authentication");
            // 
            // _authentication.CheckEditProperties
            // 
            this._authentication.CheckEditProperties.Caption = resources.GetString("_authentication.CheckEditProperties.Caption");
            this._authentication.Checked = false;
            this._authentication.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._authentication.IsDescriptionVisible = true;
            this._authentication.Name = "_authentication";
            // 
            // _username
            // 
            resources.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._username.Name = "_username";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "SharedChannelDetailPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._useAudio.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._useSubstream.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._channel.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rtmpUrl.TextEditProperties)).EndInit();
            this._authenicationTable.ResumeLayout(false);
            this._authenicationTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._authentication.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.Layouts.GarvanexTableLayoutPanel _authenicationTable;
        private Controls.UserControls.GarvanexTextBox _password;
        private Controls.UserControls.GarvanexCheckBox _authentication;
        private Controls.UserControls.GarvanexTextBox _username;

    }
}
