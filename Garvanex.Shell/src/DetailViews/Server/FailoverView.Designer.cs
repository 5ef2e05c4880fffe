namespace Garvanex.Shell.Views.DetailViews.Server
{
    using Garvanex.Shell.Properties;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    partial class FailoverView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FailoverView));
            this._failoverSafeLoadTimeout = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._failoverCluster = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._failoverServer = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._failoverTimeout = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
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
            // _failoverSafeLoadTimeout
            // 
            resources.ApplyResources(this._failoverSafeLoadTimeout, "_failoverSafeLoadTimeout");
            this._failoverSafeLoadTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._failoverSafeLoadTimeout.Name = "_failoverSafeLoadTimeout";
            // 
            // _failoverCluster
            // 
            resources.ApplyResources(this._failoverCluster, "_failoverCluster");
            this._failoverCluster.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._failoverCluster.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._failoverCluster.IsButtonVisible = true;
            this._failoverCluster.Name = "_failoverCluster";
            // 
            // _failoverServer
            // 
            resources.ApplyResources(this._failoverServer, "_failoverServer");
            this._failoverServer.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._failoverServer.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._failoverServer.IsButtonVisible = false;
            this._failoverServer.Name = "_failoverServer";
            // 
            // _failoverTimeout
            // 
            resources.ApplyResources(this._failoverTimeout, "_failoverTimeout");
            this._failoverTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._failoverTimeout.Name = "_failoverTimeout";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._failoverSafeLoadTimeout, 0, 3);
            this.garvanexTableLayoutPanel1.Controls.Add(this._failoverTimeout, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._failoverServer, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._failoverCluster, 0, 0);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // FailoverView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FailoverView";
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

        private Garvanex.Controls.UserControls.GarvanexTextBox _failoverTimeout;
        private Garvanex.Controls.UserControls.GarvanexTextBox _failoverSafeLoadTimeout;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _failoverCluster;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _failoverServer;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
    }
}
