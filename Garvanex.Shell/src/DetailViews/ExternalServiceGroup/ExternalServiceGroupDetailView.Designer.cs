namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup
{
    partial class ExternalServiceGroupDetailView
    {
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;

        private Garvanex.Controls.UserControls.GarvanexTextBox _titleDetailedTextbox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceGroupDetailView));
            this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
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
            this._innerTableLayoutPanel.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // ExternalServiceGroupDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ExternalServiceGroupDetailView";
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
    }
}
