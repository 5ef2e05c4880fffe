/*
 * Bootstrapper helpers: an event-args type that carries a Feature, a method that shows the setup
 * wizard as a modal dialog, extension methods that read or write engine variables only when the
 * variable already exists, and a conversion from Windows Installer InstallState to FeatureState.
 */
using System;
using System.Linq;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Deployment.WindowsInstaller;
using Garvanex.Infrastructure.Bindings;
using System.Windows.Forms;
using Install.Bootstrapper.SetupWizard;

namespace Install.Bootstrapper
{
    /// <summary>
    /// Carries one Feature to event handlers; the private setter means the value is fixed once the
    /// constructor sets it.
    /// </summary>
    public class FeatureEventArgs : EventArgs
    {
        public FeatureEventArgs(Feature feature)
        {
            Feature = feature;
        }

        public Feature Feature { get; private set; }
    }

    public static partial class Helpers
    {
        /// <summary>
        /// When the view model has no current step, no dialog is created and the call returns at
        /// once; otherwise ShowDialog blocks until the wizard closes.
        /// </summary>
        public static void StartWizard(SetupWizardViewModel viewModel)
        {
            if (viewModel.CurrentStep != null)
            {
                var dialog = new ViewDialog { Control = new SetupWizardDialogView { ViewModel = viewModel }, ShowInTaskbar = true, AutoSize = true };
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Contains is checked before indexing, so a missing variable gives default(T) and false
        /// instead of reading it.
        /// </summary>
        public static Boolean TryGetValue<T>(this Engine.Variables<T> variables, String variable, out T value)
        {
            if (!variables.Contains(variable))
            {
                value = default(T);
                return false;
            }

            value = variables[variable];
            return true;
        }

        /// <summary>
        /// Never creates a variable: an unknown name leaves the collection unchanged and returns
        /// false.
        /// </summary>
        public static Boolean TrySetValue<T>(this Engine.Variables<T> variables, String variable, T value)
        {
            if (!variables.Contains(variable))
            {
                return false;
            }

            variables[variable] = value;
            return true;
        }

        /// <summary>
        /// The four matching states map by name; every other InstallState value becomes
        /// FeatureState.Unknown.
        /// </summary>
        public static FeatureState ToFeatureState(this InstallState state)
        {
            switch (state)
            {
                case InstallState.Local:
                    return FeatureState.Local;

                case InstallState.Source:
                    return FeatureState.Source;
 
                case InstallState.Advertised:
                    return FeatureState.Advertised;
       
                case InstallState.Absent:
                    return FeatureState.Absent;

                default:
                    return FeatureState.Unknown;
            }
        }
    }
}
