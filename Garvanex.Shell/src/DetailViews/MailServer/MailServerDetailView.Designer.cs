namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    partial class MailServerDetailView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailServerDetailView));
            this._password = new Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2();
            this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._aggregationTime = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._aggregationCount = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._sender = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._securityMode = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._username = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._port = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._host = new Garvanex.Controls.UserControls.GarvanexTextBox();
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
            // _password
            // 
            resources.ApplyResources(this._password, "_password");
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = false;
            this._password.IsReenterPasswordEnabled = false;
            this._password.Name = "_password";
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
            this._innerTableLayoutPanel.Controls.Add(this._aggregationTime, 0, 8);
            this._innerTableLayoutPanel.Controls.Add(this._aggregationCount, 0, 7);
            this._innerTableLayoutPanel.Controls.Add(this._sender, 0, 6);
            this._innerTableLayoutPanel.Controls.Add(this._securityMode, 0, 5);
            this._innerTableLayoutPanel.Controls.Add(this._username, 0, 3);
            this._innerTableLayoutPanel.Controls.Add(this._password, 0, 4);
            this._innerTableLayoutPanel.Controls.Add(this._title, 0, 0);
            this._innerTableLayoutPanel.Controls.Add(this._port, 0, 2);
            this._innerTableLayoutPanel.Controls.Add(this._host, 0, 1);
            this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // _aggregationTime
            // 
            resources.ApplyResources(this._aggregationTime, "_aggregationTime");
            this._aggregationTime.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._aggregationTime.Name = "_aggregationTime";
            // 
            // _aggregationCount
            // 
            resources.ApplyResources(this._aggregationCount, "_aggregationCount");
            this._aggregationCount.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._aggregationCount.Name = "_aggregationCount";
            // 
            // _sender
            // 
            resources.ApplyResources(this._sender, "_sender");
            this._sender.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._sender.Name = "_sender";
            // 
            // _securityMode
            // 
            resources.ApplyResources(this._securityMode, "_securityMode");
            this._securityMode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._securityMode.Name = "_securityMode";
            // 
            // _username
            // 
            resources.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._username.Name = "_username";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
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
            // MailServerDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MailServerDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._innerTableLayoutPanel.ResumeLayout(false);
            this._innerTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2 _password;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexTextBox _host;
        private Garvanex.Controls.UserControls.GarvanexTextBox _port;
        private Garvanex.Controls.UserControls.GarvanexTextBox _sender;
        private Garvanex.Controls.UserControls.GarvanexTextBox _username;
        private Garvanex.Controls.UserControls.GarvanexLookupEditBox _securityMode;
        private Garvanex.Controls.UserControls.GarvanexTextBox _aggregationTime;
        private Garvanex.Controls.UserControls.GarvanexTextBox _aggregationCount;
    }
}
