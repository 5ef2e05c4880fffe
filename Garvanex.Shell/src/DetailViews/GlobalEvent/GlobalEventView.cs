/*
 * Container view for a global event. It registers one details tab, whose page comes from an
 * activator function, and assigns a GlobalEventViewModel as its view model.
 */
using Garvanex.Shell.Helpers;
using Garvanex.Views;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    public partial class GlobalEventView : CSGarvanexObjectView
    {
        public GlobalEventView()
        {
            InitializeComponent();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.GlobalEventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Network),
                Activator = () => new ViewWrapper
                {
                    View = new GlobalEventDetailView
                    {
                        ViewModel = new GlobalEventDetailViewModel(),
                        Margin = new System.Windows.Forms.Padding(0)
                    },
                    Caption = Resources.GlobalEventView_Caption
                }
            });
            ViewModel = new GlobalEventViewModel();
        }
    }
}
