using DevExpress.LookAndFeel;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    partial class SystemUpgradeView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _navigatableViews
            // 
            this._navigatableViews.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._navigatableViews.Appearance.Options.UseBackColor = true;
            this._navigatableViews.LookAndFeel.SkinName = "GARVANEX Default";
            this._navigatableViews.LookAndFeel.UseDefaultLookAndFeel = false;
            this._navigatableViews.Size = new System.Drawing.Size(1080, 539);
            // 
            // Panel
            // 
            this.Panel.Size = new System.Drawing.Size(1080, 539);
            // 
            // LeftCommandPanel
            // 
            this.LeftCommandPanel.Size = new System.Drawing.Size(830, 60);
            // 
            // SystemUpgradeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SystemUpgradeView";
            this.Size = new System.Drawing.Size(1080, 600);
            this.Panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
