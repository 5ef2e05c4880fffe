/*
 * WinForms host for the profile dialog: it applies designer resources and attaches a new
 * DataSourceProfileDialogViewModel as its view model.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using System.ComponentModel;

    public class DataSourceProfileView : MultiDetailPageView
    {
        private IContainer components = null;
        
        public DataSourceProfileView()
        {
            InitializeComponent();
            ViewModel = new DataSourceProfileDialogViewModel();
        }

        #region Component Designer generated code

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataSourceProfileView));
            SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            Name = "DeviceView";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
