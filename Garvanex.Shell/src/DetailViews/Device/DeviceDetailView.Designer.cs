namespace Garvanex.Shell.Views.DetailViews.Device
{
    using Garvanex.Controls.Controls;

    partial class DeviceDetailView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDetailView));
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._externalSourceCode = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._modelEdit = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._server = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._hardwareId = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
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
            this.garvanexTableLayoutPanel1.Controls.Add(this._externalSourceCode, 0, 4);
            this.garvanexTableLayoutPanel1.Controls.Add(this._modelEdit, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._server, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._hardwareId, 0, 3);
            this.garvanexTableLayoutPanel1.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _externalSourceCode
            // 
            resources.ApplyResources(this._externalSourceCode, "_externalSourceCode");
            this._externalSourceCode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._externalSourceCode.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._externalSourceCode.IsButtonVisible = true;
            this._externalSourceCode.Name = "_externalSourceCode";
            // 
            // _modelEdit
            // 
            resources.ApplyResources(this._modelEdit, "_modelEdit");
            this._modelEdit.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._modelEdit.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._modelEdit.IsButtonVisible = true;
            this._modelEdit.Name = "_modelEdit";
            // 
            // _server
            // 
            resources.ApplyResources(this._server, "_server");
            this._server.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._server.IsButtonVisible = true;
            this._server.Name = "_server";
            // 
            // _hardwareId
            // 
            resources.ApplyResources(this._hardwareId, "_hardwareId");
            this._hardwareId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._hardwareId.Name = "_hardwareId";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // DeviceDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DeviceDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _modelEdit;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _server;
        private Garvanex.Controls.UserControls.GarvanexTextBox _hardwareId;
        private Garvanex.Controls.UserControls.GarvanexTextBox _titleDetailedTextbox;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _externalSourceCode;
    }
}
