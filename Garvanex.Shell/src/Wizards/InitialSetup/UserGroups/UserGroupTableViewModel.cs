/*
 * Wizard table view model for user group rows; it only hands the given binding list to its generic
 * base.
 */
using System.ComponentModel;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public class UserGroupTableViewModel : WizardTableViewModel<UserGroupTableItem>
    {
        public UserGroupTableViewModel(BindingList<UserGroupTableItem> itemsSource)
            : base(itemsSource)
        {
        }
    }
}
