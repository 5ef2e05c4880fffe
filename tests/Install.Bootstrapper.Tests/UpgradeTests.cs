using System;
using Burn;
using Install.Bootstrapper.SetupWizard;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Xunit;
using static Install.Bootstrapper.Tests.Setup;

namespace Install.Bootstrapper.Tests
{
    /// <summary>
    /// A major upgrade of an older installed version: the wizard reads the installed product's
    /// features through Windows Installer (ProductInstallation), which the engine stand-in's shim
    /// answers from its install record.
    /// </summary>
    public class UpgradeTests
    {
        [Fact]
        public void AnOlderVersionIsUpgradedWithTheFeaturesItHadInstalled()
        {
            using (var setup = new Setup())
            {
                var older = new BundleRegistration { BundleId = "{00000000-0000-0000-0000-000000000001}", PackageId = "CMSPackage", ProductCode = "{00000000-0000-0000-0000-000000000002}", PackageVersion = new Version(3, 1, 0, 0) };
                foreach (var feature in new[] { "core", "Deps", "Server", "GARVANEX" })
                    older.InstalledFeatures.Add(feature);
                older.Save(setup.StateFolder);
                WriteInstalledProduct("Garvanex CMS", "Central", "3.1.0.0");

                var wizard = setup.Wizard();

                Assert.Equal(WizardFlow.Upgrade, wizard.WizardFlow);
                Next(wizard);
                wizard.IsLicenseAgreementAccepted = true;
                Next(wizard);
                Assert.Equal(SetupWizardStepViewKind.ComponentSelection, Kind(wizard));
                // The monitor and demo features were not installed and stay unticked.
                Assert.Equal(FeatureState.Absent, wizard.GetFeature("CSM").PlannedState);
                Assert.Equal(FeatureState.Absent, wizard.GetFeature("Demo").PlannedState);
                Assert.Equal(FeatureState.Local, wizard.GetFeature("Server").PlannedState);
                Next(wizard);
                WaitFor(wizard, SetupWizardStepViewKind.UpgradeCompleted);

                Assert.Equal(new Version(3, 2, 0, 0), setup.Registration.PackageVersion);
                Assert.Equal(new[] { "core", "Deps", "Server", "GARVANEX" }, setup.Registration.InstalledFeatures);
            }
        }

        [Fact]
        public void AnOlderVersionWithoutTheProductRegistryValuesIsUpgraded()
        {
            using (var setup = new Setup())
            {
                // Found only by Windows Installer: the wizard fills in the installed package from it.
                new BundleRegistration { BundleId = "{00000000-0000-0000-0000-000000000001}", PackageId = "CMSPackage", ProductCode = "{00000000-0000-0000-0000-000000000002}", PackageVersion = new Version(3, 1, 0, 0) }.Save(setup.StateFolder);

                var wizard = setup.Wizard();

                Assert.Equal(WizardFlow.Upgrade, wizard.WizardFlow);
            }
        }
    }
}
