/*
 * Runs the setup wizard with the Windows version and product type put in environment variables,
 * then checks its flow, status and messages. An old version blocks the install with the
 * install-failure exit code and the compatibility message. A current one leads to the install
 * flow, and the CSM feature's OS compatibility test reports OK.
 */
using System;
using System.Linq;
using Garvanex.Infrastructure.Setup;
using Install.Bootstrapper.SetupWizard;
using Xunit;

namespace Install.Bootstrapper.Tests
{
    /// <summary>
    /// The prerequisite checks' Windows queries answered from the Windows version and product type
    /// the engine stand-in is given (BURN_WINDOWS_VERSION, BURN_WINDOWS_PRODUCT).
    /// </summary>
    public class OsCheckTests
    {
        private static SetupWizardViewModel WizardOn(Setup setup, string version, string product)
        {
            // The variables are set only around Wizard() and removed in finally, since setting a
            // variable to null deletes it. This keeps them out of other tests in the process even
            // if building the wizard throws.
            Environment.SetEnvironmentVariable("BURN_WINDOWS_VERSION", version);
            Environment.SetEnvironmentVariable("BURN_WINDOWS_PRODUCT", product);
            try
            {
                return setup.Wizard();
            }
            finally
            {
                Environment.SetEnvironmentVariable("BURN_WINDOWS_VERSION", null);
                Environment.SetEnvironmentVariable("BURN_WINDOWS_PRODUCT", null);
            }
        }

        [Fact]
        public void AnUnsupportedWindowsBlocksTheInstallWithTheWizardsMessage()
        {
            using (var setup = new Setup())
            {
                var wizard = WizardOn(setup, "6.0.6002.2", "6");

                Assert.Equal(WizardFlow.UnableToInstall, wizard.WizardFlow);
                Assert.Equal(MsiExitCode.ERROR_INSTALL_FAILURE, wizard.Status);
                Assert.Equal("Detected Microsoft Windows version is not compatible with the Garvanex CMS. Please refer to Garvanex CMS User manual for supported Microsoft Windows versions.", wizard.ErrorMessage);
            }
        }

        [Fact]
        public void ASupportedWindowsPassesTheChecks()
        {
            using (var setup = new Setup())
            {
                var wizard = WizardOn(setup, "10.0.19045", "48");

                Assert.Equal(WizardFlow.Install, wizard.WizardFlow);
                // Single also asserts that the CSM feature has exactly one test with this title.
                Assert.Equal("OK", wizard.GetFeature("CSM").Tests.Single(x => x.Title == "OSComptibilityTest").Message);
            }
        }
    }
}
