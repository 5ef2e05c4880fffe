using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    /// <summary>
    /// View for recording configurations. Main control is <see cref="RecordingConfigDetailView"/>.
    /// </summary>
    public class RecordingConfigView : CSGarvanexObjectView
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordingConfigView"/> class.
        /// </summary>
        public RecordingConfigView()
        {
            // Designer layout runs first so resources are applied before the page infos and view
            // model are attached.
            InitializeComponent();
            // The Details page is created lazily through the activator, so the detail view and its
            // view model exist only once the page is first shown.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.RecordingConfigView_Text,
                Image = ImageHelper.GetImage16(ImageType.Group),
                Activator = () => new ViewWrapper
                {
                    View = new RecordingConfigDetailView {ViewModel = new RecordingConfigurationDetailViewModel()},
                    Caption = Properties.Resources.RecordingConfigView_Caption
                }
            });

            // The view model is assigned after the page infos are registered; its Details entry
            // pairs with the Details page added above.
            ViewModel = new RecordingConfigViewModel();
        }

        /// <summary>
        /// Releases the resources used by this view.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container may never be created when no components were added, so it is
            // checked for null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordingConfigView));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            Name = "RecordingConfigView";
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// ViewModel for <see cref="RecordingConfigView"/> class.
    /// </summary>
    public class RecordingConfigViewModel : ResourceViewModel<CentralServer.RecordingConfig>
    {
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public RecordingConfigViewModel()
        {
            // Only a Details page is registered, matching the single page this view supplies.
            PageViewModelInfos.Add(PageViewType.Details);
        }
    }
}
