/*
 * Sets up the layout template object view with a single Details page and its resource view model.
 * Each time the page's activator runs, it creates a new LayoutTemplateDetailView; unlike the
 * failover cluster page, no view model is assigned to that view here.
 */
using System;

using CentralServer;

using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    public partial class LayoutTemplateView : CSGarvanexObjectView
    {
        public LayoutTemplateView()
        {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.LayoutTemplateView_Text,
                Image = ImageHelper.GetImage16(ImageType.LayoutTemplate),
                Activator = () => new ViewWrapper
                {
                    View = new LayoutTemplateDetailView(),
                    Caption = Resources.LayoutTemplateView_Caption
                }
            });

            ViewModel = new LayoutTemplateViewModel();
        }
    }
}
