/*
 * Table view model for user rows. It adds nothing to the generic wizard table base and only passes
 * the shared list on.
 */
using System.ComponentModel;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public class UserTableViewModel : Garvanex.Shell.Views.Wizards.InitialSetup.WizardTableViewModel<UserTableItem>
    {
        public UserTableViewModel(BindingList<UserTableItem> itemsSource)
            : base(itemsSource)
        {
        }
    }
}
