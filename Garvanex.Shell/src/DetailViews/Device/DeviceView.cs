using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// View for <see cref="Garvanex.CentralServer.Device"/>. Main control is <see cref="DeviceDetailView"/>.
    /// </summary>
    public class DeviceView : CSGarvanexObjectView
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceView"/> class.
        /// </summary>
        public DeviceView()
        {
            // Designer layout is applied before the Details page and view model are registered.
            InitializeComponent();
            // The activator defers building the detail view until the Details page is opened, and
            // the same resource string serves as both tab text and caption.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.DeviceView_DeviceView_Details,
                Image = ImageHelper.GetImage16(ImageType.Group),
                Activator = () => new ViewWrapper
                {
                    View = new DeviceDetailView {ViewModel = new DeviceDetailViewModel()},
                    Caption = Properties.Resources.DeviceView_DeviceView_Details
                }
            });

            // The view model is set last, after the Details page info it pairs with exists.
            ViewModel = new DeviceViewModel();
        }

        /// <summary>
        /// Releases the resources used by this view.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceView));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            Name = "DeviceView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
