using System;
using System.Collections.Generic;
using System.ServiceModel;
using Garvanex.Infrastructure.Services;
using Garvanex.Infrastructure.ServiceProxies;
using Install.Tests;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Install.Bootstrapper;

namespace Install.CMSPackage
{
    /// <summary>
    /// Our main setup bootstrapper application class definition
    /// </summary>
    public class CmsBootstrapperApplication : DvrBootstrapperApplication
    {
        /// <summary>
        /// Performs some initialization actions based on product requirements
        /// </summary>
        protected override void Initialize()
        {
            // The base setup runs first, so the package id and the lookup tables set below replace
            // whatever it assigned.
            base.Initialize();

            PackageId = "CMSPackage";

            // Feature keys map to bracketed names that the engine formats into display text; a
            // feature missing here has no friendly name.
            KnownNames = new Dictionary<string, string>()
            {
                { "core", "[InstallFeaturesCoreName]" },
                { "Deps", "[InstallFeaturesDependenciesName]" },
                { "Server", "[InstallFeaturesServerName]" },
                { "GARVANEX", "[InstallFeaturesGarvanexName]" },
                { "CSM", "[InstallFeaturesCsmName]" },
                { "Demo", "[InstallFeaturesDemoName]" }
            };

            // Only the CSM feature gets a compatibility test type; other features are offered
            // without a per-feature check.
            KnownFeatureTests = new Dictionary<string, Type>()
            {
                { "CSM", typeof(ClientCompatibilityTests) }
            };

            // Keyed by PackageId, so PackageId must be set before this table is built.
            KnownPackageTests = new Dictionary<string, Type>()
            {
                { PackageId, typeof(CmsPackageCompatibilityTests) }
            };
        }

        /// <summary>
        /// Provides the channel factory for the progress notification service.
        /// </summary>
        protected override ChannelFactory<IProgressNotificationService> GetChannelFactory()
        {
            // The endpoint is the relative service name resolved against the named-pipe root, so
            // the root should end with a slash or its last segment is replaced.
            var channelFactory = new ChannelFactory<IProgressNotificationService>(
                new NetNamedPipeBinding(),
                new EndpointAddress(new Uri(new Uri(Constants.NetPipeRootUri), new Uri(Constants.ProgressNotificationService, UriKind.Relative))));
            return channelFactory;
        }

        /// <summary>
        /// Provides the setup wizard view model.
        /// </summary>
        /// <returns>setup wizard view model instance</returns>
        protected override SetupWizardViewModel GetViewModel()
        {
            // OnCompleted later casts ViewModel to this type, so this override must keep returning
            // a CmsSetupWizardViewModel.
            return new CmsSetupWizardViewModel();
        }

        /// <summary>
        /// A cast of the base view model to the specialized view model.
        /// </summary>
        CmsSetupWizardViewModel CmsSetupWizardViewModel => (CmsSetupWizardViewModel)ViewModel;

        /// <summary>
        /// Launches the target application once everything is done.
        /// </summary>
        /// <param name="status">completion status</param>
        protected override void OnCompleted(int status)
        {
            // return if failed
            if (status != 0)
                return;
            // return if in setup mode
            if (Engine.NumericVariables["INSTALLMODE"] != 0)
                return;
            // return if not application stage (setup completed)
            if (ViewModel.Phase != Phase.Apply)
                return;
            // return if silent
            if (Command.Display == Display.None)
                return;     
            // return if uninstalling
            if (Command.Action == LaunchAction.Uninstall)
                return;

            // automatically launch the application if not subject to monitoring (instead the monitor takes care of that)
            if (CmsSetupWizardViewModel.GetIsClientOnly() || Engine.NumericVariables["STARTSERVICES"] != 1)
            {
                // This is reached only after a successful, interactive, non-uninstall apply with
                // INSTALLMODE 0, and only for client-only packages or when STARTSERVICES is not 1.
                LaunchTargetApplication(ViewModel.InstallFolder);
            }
        }
    }
}
