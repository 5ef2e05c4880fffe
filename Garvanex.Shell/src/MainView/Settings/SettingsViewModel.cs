namespace Garvanex.Shell.Views.MainView.Settings {
    using System;
    using System.ComponentModel;

    using Garvanex.Controls.NavBar;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Helpers;
    using Garvanex.Views;

    /// <summary>
    /// Settings host with a single general page. Its preferences are kept in three stores that are
    /// saved or reloaded together.
    /// </summary>
    public class SettingsViewModel : MultiPageViewModel {

        /// <summary>
        /// Creates a settings view model.
        /// </summary>
        public SettingsViewModel() {
            // configuration group
            Groups.Add(new NavBarGroupViewModel
            {
                Image = ImageHelper.GetImage16(ImageType.Settings),
                Text = Garvanex.Shell.Properties.Resources.SettingsViewModel_Caption
            });

            Items.Add(new NavBarItemViewModel
            {
                Text = Garvanex.Shell.Properties.Resources.SettingsPageViewModel_Text,
                Image = Garvanex.Controls.UiGlobals.ImageStore16[ImageType.Settings],
                Group = Groups[0],
                Value = (int)PageIndecies.Settings
            });

            // Items[(int)PageIndecies.Settings] relies on the item list order matching the enum
            // values.
            Pages.Add(_generalSettignsPageViewModel = new GeneralSettignsPageViewModel(this)
            {
                NavBarItem = Items[(int)PageIndecies.Settings]
            });

            foreach (PageViewModel pageViewModel in Pages)
            {
                pageViewModel.PropertyChanged += pageViewModel_PropertyChanged;
            }
        }

        /// <summary>
        /// Report to UI that something has been changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void pageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateState();
        }

        /// <summary>
        /// Apply the changes without closing the wizard.
        /// </summary>
        /// <returns>Returns true if view model appricatable.</returns>
        public override bool Apply()
        {
            // All three stores are saved before the refresh is raised, so listeners read the saved
            // values. The result is always true.
            Garvanex.Shell.Properties.Settings.Default.Save();
            Globals.ConsoleApplication.DialogSettings.Save();
            Globals.ConsoleApplication.UpdateNotificationSettings.Save();

            Globals.Events.OnRefreshRequested();

            return true;
        }

        /// <summary>
        /// Cancel the dialog close down the wizard.
        /// </summary>
        public override void Cancel()
        {
            // Reloading discards unsaved edits in all three stores.
            Garvanex.Shell.Properties.Settings.Default.Reload();
            Globals.ConsoleApplication.DialogSettings.Reload();
            Globals.ConsoleApplication.UpdateNotificationSettings.Reload();
        }

        /// <summary>
        /// Validate the view model.
        /// </summary>
        /// <returns>Returns true id model is valid.</returns>
        public override bool Validate()
        {
            Boolean isValid = base.Validate();

            // The restart warning is only informational. It shows whenever a restart is required,
            // whatever the validation result, and it does not change the returned value.
            if (_generalSettignsPageViewModel.IsRestartRequired())
            {
                DialogUtils.ShowWarning(Properties.Resources.SettingsViewModel_Validate_Language_has_been_changed, 
                                        Properties.Resources.SettingsViewModel_Validate_Application_restart_is_reqired_to_apply_the_changes, "Warning");
            }


            return isValid;
        }

        /// <summary>
        /// Backing field for general setting page view model.
        /// </summary>
        private readonly GeneralSettignsPageViewModel _generalSettignsPageViewModel;

    }
}
