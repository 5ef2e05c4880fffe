/*
 * Sets up the view for a layout object: it registers one details page whose content comes from an
 * activator delegate, then attaches a LayoutViewModel.
 */
namespace Garvanex.Shell.Views.DetailViews.Layout
{
    using System;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Properties;
    using Garvanex.Views;

    public partial class LayoutView : CSGarvanexObjectView
    {
        public LayoutView()
        {
            InitializeComponent();

            // The details page is built only when Activator is invoked, and each call creates a
            // new LayoutDetailView.
            ViewInfos.Add(PageViewType.Details,
                new ViewInfo
                {
                    Text = Resources.LayoutView_Text,
                    Image = Shell.Helpers.ImageHelper.GetImage16(ImageType.Detail),
                    Activator = () => new ViewWrapper
                    {
                        View = new LayoutDetailView(),
                        Caption = Resources.LayoutView_Caption
                    }
                });

            ViewModel = new LayoutViewModel();
        }
    }
}
