/*
 * Drives the setup wizard's view model the way its buttons would, after Setup.Wizard has hosted
 * the application and run Detect synchronously. Before the wizard is created, each test prepares
 * the machine in one of several ways: product values in the test registry, files in ProgramData, a
 * licence injected into the reader, or a bundle installed first through Exec. Next steps through
 * pages that need no engine work. WaitFor polls for pages the engine's Apply moves the wizard to
 * on its own thread. Assertions read the flow, page list, status, engine variables and the saved
 * registration.
 */
using System;
using System.IO;
using System.Linq;
using Garvanex.Infrastructure.Setup;
using Install.Bootstrapper.SetupWizard;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Xunit;
using static Install.Bootstrapper.Tests.Setup;

namespace Install.Bootstrapper.Tests
{
    /// <summary>
    /// The wizard's flows as the engine drives them: the view model is pressed through its pages
    /// like the buttons do, and the engine stand-in detects, plans and applies.
    /// </summary>
    public class WizardFlowTests
    {
        [Fact]
        public void FreshInstallGoesFromWelcomeToCompletedAndRegistersTheChosenFeatures()
        {
            using (var setup = new Setup())
            {
                // Wizard returns only after Detect, so the flow and the page list are already
                // fixed here.
                var wizard = setup.Wizard();

                Assert.Equal(WizardFlow.Install, wizard.WizardFlow);
                Assert.Equal(new[] { SetupWizardStepViewKind.InstallWelcome, SetupWizardStepViewKind.LicenseAgreement, SetupWizardStepViewKind.DestinationFolder, SetupWizardStepViewKind.ComponentSelection, SetupWizardStepViewKind.Installing, SetupWizardStepViewKind.Completed }, Kinds(wizard));

                Next(wizard);
                Assert.Equal(SetupWizardStepViewKind.LicenseAgreement, Kind(wizard));
                // Next stays disabled on the licence page until the agreement is accepted.
                Assert.False(wizard.NextCommand.CanExecute(null));
                wizard.IsLicenseAgreementAccepted = true;
                Next(wizard);
                // The default folder is the TARGETFOLDER the Engine getter set to Programs, with
                // "Garvanex" appended.
                Assert.Equal(Path.Combine(setup.Programs, "Garvanex"), wizard.InstallFolder);
                Next(wizard);
                Assert.Equal(SetupWizardStepViewKind.ComponentSelection, Kind(wizard));
                // The visible features are listed; the mandatory core one cannot be cleared.
                Assert.Equal(new[] { "core", "Server", "GARVANEX", "CSM", "Demo" }, wizard.Features.Select(x => x.Id));
                // The core feature is listed but disabled, which is how the page keeps it from
                // being cleared.
                Assert.False(wizard.Features.Single(x => x.Id == "core").IsEnabled);
                // CSM is cleared so the registration can be checked for its absence once Apply has
                // finished.
                wizard.UpdateFeature("CSM", false);
                Next(wizard);
                // Apply runs on the engine thread; WaitFor polls every 20 ms and gives up after 30
                // seconds.
                WaitFor(wizard, SetupWizardStepViewKind.Completed);
                wizard.ExitCommand.Execute(null);

                // Status and Phase are read after Exit; the run ends as a successful Apply.
                Assert.Equal(MsiExitCode.ERROR_SUCCESS, wizard.Status);
                Assert.Equal(Phase.Apply, wizard.Phase);
                var registration = setup.Registration;
                Assert.Equal(wizard.InstallFolder, registration.InstallFolder);
                Assert.Contains("Server", registration.InstalledFeatures);
                Assert.DoesNotContain("CSM", registration.InstalledFeatures);
            }
        }

        [Fact]
        public void ClearingEveryOptionalFeatureLeavesTheMandatoryOnesPlanned()
        {
            using (var setup = new Setup())
            {
                var wizard = setup.Wizard();
                Next(wizard);
                wizard.IsLicenseAgreementAccepted = true;
                Next(wizard);
                Next(wizard);

                // Only enabled features are cleared, which skips the disabled core feature.
                foreach (var feature in wizard.Features.Where(x => x.IsEnabled))
                    wizard.UpdateFeature(feature.Id, false);
                // The mandatory core feature stays planned, and it is visible, so Next stays on.
                Assert.True(wizard.NextCommand.CanExecute(null));
                Assert.Equal(FeatureState.Local, wizard.GetFeature("core").PlannedState);
                // With only mandatory features planned, the required size equals the minimum and
                // is above zero.
                Assert.True(wizard.MinimumBytesRequired > 0);
                Assert.Equal(wizard.MinimumBytesRequired, wizard.BytesRequired);
            }
        }

        [Fact]
        public void ExistingDataInstallOffersTheDetectedLicenceAndConfigurationAndForcesAnInvalidLicenceToBeIgnored()
        {
            using (var setup = new Setup())
            {
                // The licence file holds only placeholder text, which the test name calls an
                // invalid licence; with server data beside it, both detected-data pages are added.
                File.WriteAllText(Path.Combine(setup.ProgramData, "license.dat"), "licence");
                ExistingDataTests.CreateServerData(setup.ProgramData, 60, 4, 7);

                var wizard = setup.Wizard();

                Assert.Equal(WizardFlow.ExistingDataInstall, wizard.WizardFlow);
                // The two detection pages come between the licence agreement and the destination
                // page, and the last page becomes ExistingDataCompleted.
                Assert.Equal(new[] { SetupWizardStepViewKind.InstallWelcome, SetupWizardStepViewKind.LicenseAgreement, SetupWizardStepViewKind.ExistingLicenseDetected, SetupWizardStepViewKind.ExistingConfigurationaDetected, SetupWizardStepViewKind.DestinationFolder, SetupWizardStepViewKind.ComponentSelection, SetupWizardStepViewKind.Installing, SetupWizardStepViewKind.ExistingDataCompleted }, Kinds(wizard));

                Next(wizard);
                wizard.IsLicenseAgreementAccepted = true;
                Next(wizard);
                Assert.Equal("Product license detected", wizard.StepCaption);
                // For an invalid licence the page starts with Ignore set and the Keep command
                // disabled.
                Assert.True(wizard.IgnoreExistingLicense);
                Assert.False(wizard.UseExistingLicenseCommand.CanExecute(true));
                Next(wizard);
                Assert.Equal("Product configuration found", wizard.StepCaption);
                Assert.True(wizard.UseExistingConfigurationCommand.CanExecute(true));
                Assert.False(wizard.IgnoreExistingConfiguration);
                // These three presses pass the configuration, destination and component pages and
                // start Apply.
                Next(wizard);
                Next(wizard);
                Next(wizard);
                WaitFor(wizard, SetupWizardStepViewKind.ExistingDataCompleted);

                // The engine variables are read back as longs: the licence is ignored, the
                // configuration is kept and the services are started.
                Assert.Equal(1L, setup.Engine.Variables.Get("IGNORELICENSE"));
                Assert.Equal(0L, setup.Engine.Variables.Get("IGNORECONFIGURATION"));
                Assert.Equal(1L, setup.Engine.Variables.Get("STARTSERVICES"));
            }
        }

        /// <summary>
        /// Installs over a license.dat that the licence reader reports, in memory, as the given
        /// licence, from its page to the end; returns what the page showed.
        /// </summary>
        private static string InstallOverLicence(Setup setup, Action<SetupWizardViewModel> onLicencePage, bool isGlobal, DateTime expiry, DateTime support)
        {
            // The file only has to exist for the licence page to appear; what it contains comes
            // from SetLicense below.
            File.WriteAllText(Path.Combine(setup.ProgramData, "license.dat"), "licence");
            // Sets the licence the reader will report: the kind, 16 channels (shown later as
            // "Channels: 16"), the expiry date and the end of support.
            InstallHelpers.License.SetLicense(isGlobal, 16, expiry, support);
            try
            {
                var wizard = setup.Wizard();
                Next(wizard);
                wizard.IsLicenseAgreementAccepted = true;
                Next(wizard);
                Assert.Equal(SetupWizardStepViewKind.ExistingLicenseDetected, Kind(wizard));
                onLicencePage(wizard);
                // Without server data there is no configuration page, so the three presses go to
                // the destination page, the components page and then Installing.
                Next(wizard);
                Next(wizard);
                Next(wizard);
                WaitFor(wizard, SetupWizardStepViewKind.ExistingDataCompleted);
                return wizard.ExistingLicenseInformation;
            }
            finally
            {
                // Resetting in finally keeps the injected licence from leaking into later tests
                // when an assertion fails.
                InstallHelpers.License.SetLicense(null);
            }
        }

        [Fact]
        public void AFittingUnexpiredLicenceIsShownWithItsDatesAndKept()
        {
            using (var setup = new Setup())
            {
                // Both dates lie in the future, so the licence counts as unexpired.
                DateTime expiry = DateTime.Today.AddYears(2), support = DateTime.Today.AddYears(1);

                var shown = InstallOverLicence(setup, wizard =>
                {
                    Assert.True(wizard.UseExistingLicenseCommand.CanExecute(true));
                    Assert.False(wizard.IgnoreExistingLicense);
                }, true, expiry, support); // a global licence fits this bundle's Central package

                // The expected lines are joined with Environment.NewLine and use DateTime's
                // default text form, so the page must format its dates the same way.
                Assert.Equal(string.Join(Environment.NewLine, "Info on Central server license file found:", "Channels: 16", "Expiry date: " + expiry, "End of support date: " + support), shown);
                Assert.Equal(0L, setup.Engine.Variables.Get("IGNORELICENSE"));
            }
        }

        /// <summary>
        /// The first case expires yesterday; the second has 30 days left but is not global, which
        /// the page reports as Standalone rather than Central.
        /// </summary>
        [Theory]
        [InlineData(true, -1, "Central")]    // expired
        [InlineData(false, 30, "Standalone")] // the other kind
        public void AnExpiredLicenceOrOneOfTheOtherKindIsShownButCannotBeKept(bool isGlobal, int days, string kind)
        {
            using (var setup = new Setup())
            {
                var shown = InstallOverLicence(setup, wizard =>
                {
                    Assert.False(wizard.UseExistingLicenseCommand.CanExecute(true));
                    Assert.True(wizard.IgnoreExistingLicense);
                }, isGlobal, DateTime.Today.AddDays(days), default(DateTime));

                Assert.Contains("Info on " + kind + " server license file found:", shown);
                Assert.Contains("Expiry date: " + DateTime.Today.AddDays(days), shown);
                Assert.Equal(1L, setup.Engine.Variables.Get("IGNORELICENSE"));
            }
        }

        [Fact]
        public void AnOlderInstalledVersionOfTheSameEditionIsUpgradedWithoutDestinationPage()
        {
            using (var setup = new Setup())
            {
                WriteInstalledProduct("Garvanex CMS", "Central", "3.1.0.0");

                var wizard = setup.Wizard();

                Assert.Equal(WizardFlow.Upgrade, wizard.WizardFlow);
                Assert.True(wizard.IsUpgrade);
                // An upgrade keeps the installed location, so its page list has no
                // DestinationFolder page.
                Assert.Equal(new[] { SetupWizardStepViewKind.UpgradeWelcome, SetupWizardStepViewKind.LicenseAgreement, SetupWizardStepViewKind.ComponentSelection, SetupWizardStepViewKind.Installing, SetupWizardStepViewKind.UpgradeCompleted }, Kinds(wizard));
            }
        }

        [Theory]
        [InlineData("Other Edition", "Central", "3.1.0.0")]
        [InlineData("Garvanex CMS", "Recording", "3.1.0.0")]
        [InlineData("Garvanex CMS", "Central", "3.3.0.0")]
        [InlineData("Garvanex CMS", "Central", "3.2.0.0")]
        public void AnotherEditionTypeOrANewerOrEqualVersionBlocksTheInstallOnTheErrorPage(string edition, string packageType, string version)
        {
            using (var setup = new Setup())
            {
                WriteInstalledProduct(edition, packageType, version);

                var wizard = setup.Wizard();

                Assert.Equal(WizardFlow.UnableToInstall, wizard.WizardFlow);
                Assert.Equal(SetupWizardStepViewKind.AnotherVersionDetected, Kind(wizard));
                // Every blocking case reports the product-version status and a non-empty message.
                Assert.Equal(MsiExitCode.ERROR_PRODUCT_VERSION, wizard.Status);
                Assert.False(string.IsNullOrEmpty(wizard.ErrorMessage));
            }
        }

        [Fact]
        public void AFailedPackageCheckBlocksTheInstallWithItsMessage()
        {
            using (var setup = new Setup())
            {
                // Wizard<T> accepts any DvrBootstrapperApplication subclass, so this test hosts a
                // different application in place of the CMS one.
                var wizard = setup.Wizard<FailingChecksApplication>();

                Assert.Equal(WizardFlow.UnableToInstall, wizard.WizardFlow);
                Assert.Equal(MsiExitCode.ERROR_INSTALL_FAILURE, wizard.Status);
                Assert.Contains("minimal requirement test failed", wizard.ErrorMessage);
            }
        }

        [Fact]
        public void AnInstalledBundleOpensModifyAndPlansTheChangedFeatures()
        {
            using (var setup = new Setup())
            {
                // The first install runs as its own process; its state folder and registration are
                // then read by the second Setup.
                Assert.Equal(0, setup.Exec("/quiet"));
                // The second Setup shares the first one's folders but does not own them, so its
                // Dispose leaves Root for the outer setup to delete.
                using (var second = new Setup(setup, "/modify"))
                {
                    var wizard = second.Wizard();

                    Assert.Equal(WizardFlow.Modify, wizard.WizardFlow);
                    Assert.Equal(new[] { SetupWizardStepViewKind.ModifyWelcome, SetupWizardStepViewKind.ComponentSelection, SetupWizardStepViewKind.Installing, SetupWizardStepViewKind.ModifyCompleted }, Kinds(wizard));
                    Next(wizard);
                    // CSM starts as Local because the quiet install installed it.
                    Assert.Equal(FeatureState.Local, wizard.GetFeature("CSM").PlannedState);
                    wizard.UpdateFeature("CSM", false);
                    Next(wizard);
                    WaitFor(wizard, SetupWizardStepViewKind.ModifyCompleted);

                    Assert.DoesNotContain("CSM", second.Registration.InstalledFeatures);
                    Assert.Contains("Server", second.Registration.InstalledFeatures);
                }
            }
        }

        [Fact]
        public void UninstallKeepsWhatTheUserChoseAndRemovesTheRegistration()
        {
            using (var setup = new Setup())
            {
                Assert.Equal(0, setup.Exec("/quiet"));
                using (var second = new Setup(setup, "/uninstall"))
                {
                    var wizard = second.Wizard();

                    Assert.Equal(WizardFlow.Uninstall, wizard.WizardFlow);
                    Next(wizard);
                    Assert.Equal(SetupWizardStepViewKind.UninstallOptions, Kind(wizard));
                    // Only the configuration is kept; the licence option is left at its default.
                    wizard.KeepConfiguration = true;
                    Next(wizard);
                    WaitFor(wizard, SetupWizardStepViewKind.UninstallCompleted);

                    Assert.Equal(1L, second.Engine.Variables.Get("KEEPCONFIGURATION"));
                    Assert.Equal(0L, second.Engine.Variables.Get("KEEPLICENSE"));
                    // The uninstall deletes the saved registration.
                    Assert.Null(second.Registration);
                }
            }
        }

        [Fact]
        public void UninstallOfAProductThatIsNotInstalledShowsTheErrorPage()
        {
            // A fresh Setup has no registration, so /uninstall finds nothing installed.
            using (var setup = new Setup("/uninstall"))
            {
                var wizard = setup.Wizard();

                Assert.Equal(WizardFlow.UnableToInstall, wizard.WizardFlow);
                Assert.Equal(MsiExitCode.ERROR_PRODUCT_UNINSTALLED, wizard.Status);
            }
        }

        [Fact]
        public void CancellingDuringApplyRollsBackAndShowsTheErrorPage()
        {
            using (var setup = new Setup())
            {
                // Reading Engine here creates it with StepDelay 1; raising it to 50 slows Apply so
                // the cancel lands while Apply is still running.
                setup.Engine.StepDelay = 50;
                var wizard = setup.Wizard();
                Next(wizard);
                wizard.IsLicenseAgreementAccepted = true;
                Next(wizard);
                Next(wizard);
                Next(wizard);
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // Waits up to 10 seconds for the first progress, so the cancel is sent during
                // Apply; if no progress comes, the loop still ends and the cancel is sent anyway.
                while (wizard.OverallProgressPercenatage == 0 && watch.ElapsedMilliseconds < 10000)
                    System.Threading.Thread.Sleep(10);
                wizard.CancelCommand.Execute(null);
                // A cancelled Apply ends on the AnotherVersionDetected page, which this flow uses
                // as its error page.
                WaitFor(wizard, SetupWizardStepViewKind.AnotherVersionDetected);

                Assert.Equal(WizardFlow.UnableToInstall, wizard.WizardFlow);
                // After the rollback no registration remains.
                Assert.Null(setup.Registration);
            }
        }
    }
}
