/*
 * Windows Forms host view for a shared channel; its constructor builds the layout from resources
 * and assigns a new SharedChannelDialogViewModel as its view model.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.SharedChannel
{
    public class SharedChannelView : MultiDetailPageView
    {
        private IContainer components;

        public SharedChannelView()
        {
            InitializeComponent();
            ViewModel = new SharedChannelDialogViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (SharedChannelView));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            Name = "DeviceView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
