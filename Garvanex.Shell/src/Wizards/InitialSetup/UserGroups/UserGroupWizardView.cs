/*
 * Multi-page wizard view that names UserGroupWizardDialogViewModel as its view model type and sets
 * its OK and Cancel texts from resources.
 */
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public partial class UserGroupWizardView : MultipPageView
    {
        public UserGroupWizardView()
        {
            InitializeComponent();
            ViewModelType = typeof(UserGroupWizardDialogViewModel);
            _okButton.Text = Resources.UserGroupWizardView_OkButtonText;
            _cancelButton.Text = Resources.UserGroupWizardView_CancelButtonText;
        }
    }
}
