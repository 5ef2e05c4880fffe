/*
 * User wizard view that builds the designer layout first and then sets the OK and Cancel button
 * captions from resources.
 */
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public partial class UserWizardView : MultipPageView
    {
        public UserWizardView()
        {
            InitializeComponent();
            _okButton.Text = Resources.UserWizardView_OkButtonText;
            _cancelButton.Text = Resources.UserWizardView_CancelButtonText;
        }
    }
}
