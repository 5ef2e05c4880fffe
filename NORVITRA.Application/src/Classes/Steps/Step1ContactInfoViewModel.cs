/*
 * Builds wizard step 1, which holds no contact data of its own. It checks the user name and e-mail
 * stored on the shared wizard view model. Reading IsAllowNextStep has side effects: each read
 * rewrites Description and pushes a Success or Pending status to the main view model. Empty title
 * or description arguments fall back to resource texts.
 */
using NORVITRA.Controls.Common;
using System;
using System.Windows;
using Microsoft.TeamFoundation.MVVM;
using NORVITRA.Application.Properties;

namespace NORVITRA.Application.Classes.Steps
{
    internal class Step1ContactInfoViewModel : WizardStep
    {
        #region [.ctor's.]
        public Step1ContactInfoViewModel(WizardViewModel mainViewModel, string title, string description, bool dummy = true) : base(mainViewModel, title, description)
        {
            StepNumber = 1;
            Header = Resources.STEP_HEADER_User_Contact_Information;
            // Title treats only null or empty as missing, while Description on the next line also
            // treats whitespace-only text as missing.
            Title = String.IsNullOrEmpty(title) ? Resources.STEP_TITLE_User_Contact_Information : title;
            Description = String.IsNullOrWhiteSpace(description) ? Resources.STEP_DESCRIPTION_DEFAULT_User_Contact_Information : description;
            StepIcon = "ContactIcon";
            // Starts true and goes through SetProperty, so a binding sees the initial value and
            // any later change.
            IsUserNameFocused = true;
        }

        public Step1ContactInfoViewModel(WizardViewModel mainViewModel)
            : this(mainViewModel, "", "", false) { }

        public Step1ContactInfoViewModel(WizardViewModel mainViewModel, string title, string description)
            : this(mainViewModel, title, description, false) { }

        #endregion

        #region [.private fields.]
        private bool _isUserNameFocused;
        #endregion
        #region [.properties.]
        public override bool IsAllowBackStep
        {
            get { return true; }
        }

        public override bool IsAllowNextStep
        {
            get
            {
                // Both a non-blank name and a valid e-mail are needed. For example, a name with an
                // invalid e-mail gives false, restores the default description and sets Pending.
                // When both pass, the description is formatted with the name and the e-mail.
                bool isNotEmptyUserName = !string.IsNullOrWhiteSpace(MainViewModel.UserName);
                bool isValidEmail = MainViewModel.IsValidEmail;

                bool status = isNotEmptyUserName && isValidEmail;
                Description = status ? string.Format(Resources.STEP_DESCRIPTION_User_Contact_Information, MainViewModel.UserName, MainViewModel.EMail) : Resources.STEP_DESCRIPTION_DEFAULT_User_Contact_Information;
                MainViewModel.SetStatus(status ? StepStatus.Success : StepStatus.Pending);
                return status;
            }
        }

        public bool IsUserNameFocused
        {
            get { return _isUserNameFocused; }
            set
            {
                SetProperty(ref _isUserNameFocused, value);
            }
        }
        #endregion
    }
}
