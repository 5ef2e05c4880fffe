/*
 * View model that shows a fixed caption and content text and offers two commands that switch the
 * ShowRestrictedFeatures user setting off and on. The two CanExecute checks test opposite values
 * of the same setting, so exactly one command is available at any time. Each command writes the
 * setting, saves it and then raises the global refresh request.
 */
namespace Garvanex.Shell.Views.Common
{
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using CentralServer;
    using Garvanex.Data;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Properties;

    public class InformationViewModel : CommandViewModel
    {
        public InformationViewModel(string caption, string content)
        {
            // Caption and Content are registered before they are assigned at the end of the
            // constructor.
            RegisterProperty<InformationViewModel, string>(x => x.Caption);
            RegisterProperty<InformationViewModel, string>(x => x.Content);

            HideRestrictedFeaturesCommand = new HardCommand(ExecuteHideRestrictedFeaturesCommand, CanExecuteHideRestrictedFeaturesCommand);
            RegisterCommand(HideRestrictedFeaturesCommand);
            ShowRestrictedFeaturesCommand = new HardCommand(ExecuteShowRestrictedFeaturesCommand, CanExecuteShowRestrictedFeaturesCommand);
            RegisterCommand(ShowRestrictedFeaturesCommand);

            Caption = caption;
            Content = content;
        }

        private bool CanExecuteHideRestrictedFeaturesCommand()
        {
            // Hide is available only while restricted features are currently shown.
            return Properties.Settings.Default.ShowRestrictedFeatures;
        }

        private void ExecuteHideRestrictedFeaturesCommand()
        {
            Properties.Settings.Default.ShowRestrictedFeatures = false;
            // The setting is saved before the refresh is raised, so the choice is already
            // persisted when refresh handlers run.
            Properties.Settings.Default.Save();

            Globals.Events.OnRefreshRequested();
        }

        private bool CanExecuteShowRestrictedFeaturesCommand()
        {
            // Show is available only while the setting is off, the exact opposite of the Hide
            // check.
            return !Properties.Settings.Default.ShowRestrictedFeatures;
        }

        private void ExecuteShowRestrictedFeaturesCommand()
        {
            Properties.Settings.Default.ShowRestrictedFeatures = true;
            Properties.Settings.Default.Save();

            Globals.Events.OnRefreshRequested();
        }

        public string Caption { get; private set; }

        public string Content { get; private set; }

        public ICommand HideRestrictedFeaturesCommand { get; private set; }

        public ICommand ShowRestrictedFeaturesCommand { get; private set; }
    }
}
