/*
 * Backs a limitation notice with a fixed caption and content and one command that opens the
 * license wizard. The command is enabled only for the two listed server product types while
 * connected to a local server. Running it starts a wizard executable found beside the executing
 * assembly.
 */
using System;
using System.IO;
using System.Reflection;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common {
    public class LimitiationViewModel : CommandViewModel {

        public LimitiationViewModel(string caption, string content) {

            // register properties
            this.RegisterProperty((LimitiationViewModel x) => x.Caption);
            this.RegisterProperty((LimitiationViewModel x) => x.Content);

            // register commands
            this.RegisterCommand(this.ManageLicenseCommand = new HardCommand(ExecuteManageLicenseCommand, CanExecuteManageLicenseCommand));

            // set values
            Caption = caption;
            Content = content;
        }

        /// <summary>
        /// GetServerProductType may be called twice. Any exception from the product check or the
        /// session lookup disables the command rather than propagating.
        /// </summary>
        private bool CanExecuteManageLicenseCommand() {
            try
            {
                return 
                    // is cynotec core or cynotec enterprise?
                    (CentralServer.InformationHelper.GetServerProductType() == CentralServer.ProductType.CYNOTECCoreLicense ||
                    CentralServer.InformationHelper.GetServerProductType() == CentralServer.ProductType.CYNOTEC) &&
                    Globals.CurrentSession.DataManager.Do(x => x.IsConnectedToLocalServer());
            }
            catch (Exception) { }
            return false;
        }

        private void ExecuteManageLicenseCommand() {
            // run license wizard
            try {
                // The wizard path is built from this assembly's folder, so the executable must be
                // deployed next to it.
                string assemblyLocation = Assembly.GetExecutingAssembly().Location;
                // GetDirectoryName returns null for a root path, and the empty fallback makes
                // Combine yield a bare "CYNOTECWizards.exe" resolved against the working directory.
                string currentDirectory = Path.GetDirectoryName(assemblyLocation) ?? string.Empty;

                string cynotecWizards = Path.Combine(currentDirectory, "CYNOTECWizards.exe");

                // Start failures, such as a missing executable, are caught and ignored, so the
                // command gives no feedback.
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(cynotecWizards, "/managelicense");

                System.Diagnostics.Process.Start(startInfo);
            } catch (Exception) { }
        }

        public String Caption { get; private set; }
        public String Content { get; private set; }

        public ICommand ManageLicenseCommand { get; private set; }
    }
}
