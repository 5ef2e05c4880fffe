/*
 * Builds the user editor window. It registers a Details page whose activator creates a wrapped
 * UserDetailView with its own UserDetailViewModel, then attaches a UserViewModel.
 */
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.MainView;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.User
{
    public partial class UserView : CSGarvanexObjectView
    {
        public UserView()
        {
            InitializeComponent();

            // Each call of the activator creates a new view and view model rather than reusing an
            // earlier one.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.UserView_Text,
                Image = ImageHelper.GetImage16(ImageType.User),
                Activator = () => new ViewWrapper
                {
                    Caption = Resources.UserView_Caption,
                    View = new UserDetailView
                    {
                        ViewModel = new UserDetailViewModel(),
                        Margin = new Padding(0)
                    }
                }
            });

            ViewModel = new UserViewModel();
        }
    }
}
