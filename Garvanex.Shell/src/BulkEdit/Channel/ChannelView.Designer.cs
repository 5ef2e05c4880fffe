namespace Garvanex.Shell.Views.BulkEdit.Channel
{
    partial class ChannelView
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
        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelView));
            this.SuspendLayout();
            // 
            // ChannelView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ChannelView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
