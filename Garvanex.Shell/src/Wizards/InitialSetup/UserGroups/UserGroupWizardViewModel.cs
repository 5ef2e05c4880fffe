/*
 * Builds a two-page user group wizard over a CsObjectDataSet. UserGroups is kept in step with the
 * data set's user group rows by a synchronizer. One nav group holds two items, details and
 * resources, with values 0 and 1, and each item is tied to its own page. The change check always
 * reports a change. The dialog view model supplies the caption and the icon.
 */
using System.Drawing;

using Garvanex.Controls;
using Garvanex.Controls.NavBar;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using System.ComponentModel;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public class UserGroupWizardViewModel : MultiPageViewModel
    {
        public UserGroupWizardViewModel(CsObjectDataSet dataSet = null)
        {
            // Without an argument the wizard works on a new, empty data set.
            DataSet = dataSet ?? new CsObjectDataSet();

            UserGroups = new BindingList<UserGroupTableItem>();
            // Started at once, so the list mirrors the data set's rows before any page reads it.
            new ObservableCollectionBindingListSynchronizer<ICsObjectRow<CentralServer.UserGroup>, UserGroupTableItem>(DataSet.UserGroups, UserGroups).Start();

            Groups.Add(new NavBarGroupViewModel
            {
                Image = ImageType.UserGroup.GetImage16(),
                Text = Resources.UserGroupWizardViewModel_Caption
            });

            Items.Add(new NavBarItemViewModel
                {
                    Text = Resources.UserGroupDetailPageViewModel_Text,
                    Image = UiGlobals.ImageStore16[ImageType.User],
                    Group = Groups[0],
                    Value = 0
                });
            // Each page gets the item at the same index, so the item with value 0 belongs to the
            // details page and the one with value 1 to the resources page.
            Pages.Add(new UserGroupDetailPageViewModel(this) { NavBarItem = Items[0] });

            Items.Add(new NavBarItemViewModel
            {
                Text = Resources.UserGroupResourcesPageViewModel_Text,
                Image = UiGlobals.ImageStore16[ImageType.Key],
                Group = Groups[0],
                Value = 1
            });
            Pages.Add(new UserGroupResourcesPageViewModel(this) { NavBarItem = Items[1] });

            // Always true, so the wizard is treated as changed even when nothing was edited.
            RegisterGetIsChangedDelegate(() => true);
        }

        public CsObjectDataSet DataSet { get; private set; }
        public BindingList<UserGroupTableItem> UserGroups { get; private set; }
    }

    /// <summary>
    /// UserGroupWizardView names this type as its ViewModelType.
    /// </summary>
    public class UserGroupWizardDialogViewModel : MultiPageDialogViewModel
    {
        public UserGroupWizardDialogViewModel()
        {
            Caption = Resources.UserGroupWizardViewModel_Caption;
        }

        public override Bitmap IconBitmap
        {
        	get
        	{
        		return Images.icon_16_user_group;
        	}
        }
    }
}
