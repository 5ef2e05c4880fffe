/*
 * Builds the page's user list from the parent wizard's users and a resources editor over the
 * parent's data set. Whenever the list's current item changes, it passes that item's User, or null
 * when nothing is current, to the editor's Current.
 */
using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
  [View(typeof(UserResourcesPageView))]
  public class UserResourcesPageViewModel : PageViewModel
  {
    public UserResourcesPageViewModel(UserWizardViewModel parent) {
      ListViewModel = new ListViewModel<UserTableItem>(parent.Users);
      ResourcesViewModel = new UserResourcesViewModel(parent.DataSet);
      ListViewModel.CurrentChanged += ListViewModel_CurrentChanged;
    }

    public ListViewModel<UserTableItem> ListViewModel { get; private set; }
    public UserResourcesViewModel ResourcesViewModel { get; private set; }

    private void ListViewModel_CurrentChanged(object sender, EventArgs e) {
      ResourcesViewModel.Current = ListViewModel.Current != null ? ListViewModel.Current.User : null;
    }
  }
}
