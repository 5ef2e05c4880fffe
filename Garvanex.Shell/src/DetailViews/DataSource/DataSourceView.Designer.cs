namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    partial class DataSourceView
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceView));
            this.SuspendLayout();
            // 
            // DataSourceView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DeviceView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
