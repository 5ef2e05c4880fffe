/*
 * Builds the page model for the user wizard. It takes a given data set or creates one, mirrors the
 * set's Users collection into a binding list, and sets up one navigation group with three pages,
 * each tied to its own nav item. A dialog view model supplies the window caption and icon.
 */
using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls;
using Garvanex.Controls.NavBar;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public class UserWizardViewModel : MultiPageViewModel
    {
        public CsObjectDataSet DataSet { get; private set; }
        public BindingList<UserTableItem> Users { get; private set; }

        public UserWizardViewModel(CsObjectDataSet dataSet = null)
        {
            // A null argument gives the wizard a new, empty data set.
            DataSet = dataSet ?? new CsObjectDataSet();
            Users = new BindingList<UserTableItem>();
            // The synchronizer starts at once and is not stored in a field, so Users follows
            // DataSet.Users from construction on.
            new ObservableCollectionBindingListSynchronizer<ICsObjectRow<CentralServer.User>, UserTableItem>(DataSet.Users, Users)
                .Start();
            Groups.Add(new NavBarGroupViewModel { Image = ImageHelper.GetImage16(ImageType.Wizard), Text = Resources.UserWizardViewModel_Caption });
            // Items[n], Value n and Pages[n] rely on this strict add order. For example, the
            // second item added has Value 1 and is linked to the relations page.
            Items.Add(new NavBarItemViewModel { Text = Resources.UserDetailPageViewModel_Text, Image = UiGlobals.ImageStore16[ImageType.Person__Plus], Group = Groups[0], Value = 0 });
            Pages.Add(new UserDetailPageViewModel(this) { NavBarItem = Items[0] });
            Items.Add(new NavBarItemViewModel { Text = Resources.UserRelationsPageViewModel_Text, Image = UiGlobals.ImageStore16[ImageType.Flag], Group = Groups[0], Value = 1 });
            Pages.Add(new UserRelationsPageViewModel(this) { NavBarItem = Items[1] });
            Items.Add(new NavBarItemViewModel { Text = Resources.UserResourcesPageViewModel_Text, Image = UiGlobals.ImageStore16[ImageType.Clone], Group = Groups[0], Value = 2 });
            Pages.Add(new UserResourcesPageViewModel(this) { NavBarItem = Items[2] });

            // The change check always returns true, so the wizard always counts as changed.
            RegisterGetIsChangedDelegate(() => true);
        }
    }

    /// <summary>
    /// Gives the wizard dialog the resource caption and the users icon.
    /// </summary>
    public class UserWizardDialogViewModel : MultiPageDialogViewModel
    {
        public UserWizardDialogViewModel()
        {
            Caption = Resources.UserWizardViewModel_Caption;
        }
        public override Bitmap IconBitmap { get { return Images.icon_16_users; } }
    }
}
