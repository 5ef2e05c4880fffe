/*
 * Sets up the failover cluster object view with a single Details page and its resource view model.
 * Each time the page's activator runs, it builds a new detail view with its own fresh view model,
 * so the model is in place before that view loads.
 */
using System;

using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.FailoverCluster
{
    public partial class FailoverClusterView : CSGarvanexObjectView
    {
        public FailoverClusterView()
        {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.FailoverClusterView_Text,
                Image = ImageHelper.GetImage16(ImageType.LayoutTemplate),
                Activator = () => new ViewWrapper
                {
                    View = new FailoverClusterDetailView {ViewModel = new FailoverClusterDetailViewModel()},
                    Caption = Resources.FailoverClusterView_Caption
                }
            });

            ViewModel = new FailoverClusterViewModel();
        }
    }
}
