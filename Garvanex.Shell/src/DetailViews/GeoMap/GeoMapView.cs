/*
 * Builds the host view for a map object. It registers a Details page whose content is created by a
 * factory lambda, then attaches a GeoMapViewModel that lists the pages and extends the object
 * request.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Map;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public class GeoMapView : CSGarvanexObjectView
    {
        private System.ComponentModel.IContainer components;

        public GeoMapView()
        {
            InitializeComponent();
            // The Activator lambda creates a fresh MapDetailView with its own MapDetailViewModel
            // each time it runs. Registration itself creates no page content.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
                {
                    Text = Garvanex.Shell.Properties.Resources.MapView_Text,
                    Image = ImageHelper.GetImage16(ImageType.Document3),
                    Activator = () => new ViewWrapper
                        {
                            View = new MapDetailView { ViewModel = new MapDetailViewModel(), Margin = new System.Windows.Forms.Padding(0) },
                            Caption = Garvanex.Shell.Properties.Resources.MapView_Caption,
                        },
                });
            
            // The view model is assigned only after the Details page is registered.
            var viewModel = new GeoMapViewModel();
            ViewModel = viewModel;        }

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.User.UserView));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            Name = "UserView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
