namespace Garvanex.Shell.Views
{
    partial class MultiDetailPageView
    {
        #region Windows Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiDetailPageView));
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _navigatableViews
            // 
            this._navigatableViews.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_navigatableViews.Appearance.BackColor")));
            this._navigatableViews.Appearance.Options.UseBackColor = true;
            this._navigatableViews.LookAndFeel.SkinName = "GARVANEX Default";
            this._navigatableViews.LookAndFeel.UseDefaultLookAndFeel = false;
            resources.ApplyResources(this._navigatableViews, "_navigatableViews");
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // MultiDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MultiDetailPageView";
            this.Panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
