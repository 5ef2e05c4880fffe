/*
 * Document view for an event condition. It registers one details page, whose activator builds a
 * detail view with a new detail view model and wraps it with a caption, then sets an
 * EventConditionViewModel as the document's own view model.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.EventCondition;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DocumentViews
{
    public partial class EventConditionView : CSGarvanexObjectView
    {
        public EventConditionView()
        {
            InitializeComponent();

            // The page is built through the Activator lambda, so each call creates a fresh view
            // and view model.
            ViewInfos.Add(
                PageViewType.Details,
                new ViewInfo
                {
                    Text = Properties.Resources.EventConditionView_Text,
                    Image = ImageHelper.GetImage16(ImageType.License),
                    Activator = () => new ViewWrapper
                    {
                        View = new EventConditionDetailView
                        {
                            ViewModel = new EventConditionDetailViewModel(),
                            Margin = new System.Windows.Forms.Padding()
                        },
                        Caption = Properties.Resources.EventConditionView_Caption
                    }
                }
            );

            ViewModel = new EventConditionViewModel();
        }
    }
}
