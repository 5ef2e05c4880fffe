/*
 * A Windows Forms page view for the device bulk-edit screen. Its constructor only runs
 * InitializeComponent, which applies the layout and text stored in the DeviceView resources to the
 * control and sets its name.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Views;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
    #region DeviceView
    public class DeviceView : MultiDetailPageView
    {
        private System.ComponentModel.IContainer components;

        #region Constructors
        public DeviceView()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods - Windows Generated constructors
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, and the base
            // class is called in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceView));
            this.SuspendLayout();
            // 
            // DeviceView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DeviceView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    #endregion
}
