 namespace Garvanex.Shell.Views.DetailViews.Server
{
    partial class ServerConnectionLimitedView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerConnectionLimitedView));
            this._innerTableLayout1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._serverEnableMulticastMode = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._serverHttpPort = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._serverCynotecPort = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._tableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._snmpCommunity = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._snmpPort = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._innerTableLayout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._serverHttpPort.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._serverCynotecPort.TextEditProperties)).BeginInit();
            this._tableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._snmpCommunity.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._snmpPort.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayout1
            // 
            resources.ApplyResources(this._innerTableLayout1, "_innerTableLayout1");
            this._innerTableLayout1.Controls.Add(this._snmpCommunity, 0, 4);
            this._innerTableLayout1.Controls.Add(this._snmpPort, 0, 3);
            this._innerTableLayout1.Controls.Add(this._serverEnableMulticastMode, 0, 2);
            this._innerTableLayout1.Controls.Add(this._serverHttpPort, 0, 1);
            this._innerTableLayout1.Controls.Add(this._serverCynotecPort, 0, 0);
            this._innerTableLayout1.Name = "_innerTableLayout1";
            // 
            // _serverEnableMulticastMode
            // 
            this._serverEnableMulticastMode.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_serverEnableMulticastMode.Appearance.BackColor")));
            this._serverEnableMulticastMode.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._serverEnableMulticastMode, "_serverEnableMulticastMode");
            this._serverEnableMulticastMode.Checked = false;
            this._serverEnableMulticastMode.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._serverEnableMulticastMode.IsDescriptionVisible = true;
            this._serverEnableMulticastMode.Name = "_serverEnableMulticastMode";
            // 
            // _serverHttpPort
            // 
            resources.ApplyResources(this._serverHttpPort, "_serverHttpPort");
            this._serverHttpPort.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._serverHttpPort.Name = "_serverHttpPort";
            // 
            // _serverCynotecPort
            // 
            resources.ApplyResources(this._serverCynotecPort, "_serverCynotecPort");
            this._serverCynotecPort.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._serverCynotecPort.Name = "_serverCynotecPort";
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this._innerTableLayout1, 0, 1);
            this._tableLayout.Name = "_tableLayout";
            // 
            // _snmpCommunity
            // 
            resources.ApplyResources(this._snmpCommunity, "_snmpCommunity");
            this._snmpCommunity.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._snmpCommunity.Name = "_snmpCommunity";
            this._snmpCommunity.TextEditProperties.MaxLength = 32;
            // 
            // _snmpPort
            // 
            resources.ApplyResources(this._snmpPort, "_snmpPort");
            this._snmpPort.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._snmpPort.Name = "_snmpPort";
            // 
            // ServerConnectionLimitedView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ServerConnectionLimitedView";
            this.Panel.Controls.Add(this._tableLayout);
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._innerTableLayout1.ResumeLayout(false);
            this._innerTableLayout1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._serverHttpPort.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._serverCynotecPort.TextEditProperties)).EndInit();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._snmpCommunity.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._snmpPort.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout1;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _tableLayout;
        private Garvanex.Controls.UserControls.GarvanexTextBox _serverCynotecPort;
        private Garvanex.Controls.UserControls.GarvanexTextBox _serverHttpPort;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _serverEnableMulticastMode;
        private Garvanex.Controls.UserControls.GarvanexTextBox _snmpCommunity;
        private Garvanex.Controls.UserControls.GarvanexTextBox _snmpPort;
    }
}
