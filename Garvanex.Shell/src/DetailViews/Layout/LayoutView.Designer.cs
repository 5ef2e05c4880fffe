namespace Garvanex.Shell.Views.DetailViews.Layout
{
    partial class LayoutView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "LayoutView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
