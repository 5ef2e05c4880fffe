/*
 * Runs the program's entry point with command-line switches and checks both its exit code and what
 * it changed on a LocalServer. Main reaches the non-public static BootStrapper.Main by reflection
 * and returns its int result. Zero means success, and every failing case is expected to leave the
 * server's port as it was. Other tests compare the upgrade flag or the ServerGuid before and after
 * a run. The last test calls ConfigureUi and then ServerManager.Upgrade(true) under a UiPump that
 * records the windows shown.
 */
using System;
using System.Reflection;
using CentralServer;
using Xunit;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// The program's start (Garvanex.BootStrapper.Main) with its switches: the product and
    /// licence gates, the configuration database upgrade and quiet server setup.
    /// </summary>
    [Collection("Local server")]
    public class BootStrapperTests
    {
        internal static int Main(params string[] args)
        {
            // BootStrapper.Main is not public, so it is looked up with NonPublic | Static.
            var main = typeof(Garvanex.BootStrapper).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // The args array is wrapped in an object[] so it is passed as the single string[]
            // parameter and not spread out as separate arguments.
            return (int)main.Invoke(null, new object[] { args });
        }

        [Fact]
        public void QuietConfigureServerSetsThePortAndExitsWithZero()
        {
            // An unconfigured server, which /configureserver /quiet sets up with the given port.
            using (new LocalServer("LocalScanningServer", isConfigured: false))
            {
                Assert.Equal(0, Main("/configureserver", "/quiet", "/port", "61002"));

                Assert.Equal(61002, InformationHelper.GetServerLocalConfig().Port);
            }
        }

        [Fact]
        public void OutdatedConfigurationDatabaseIsUpgradedBeforeSetup()
        {
            // A database version of 60, below LocalServer's default of 68, makes the server report
            // that an upgrade is required.
            using (new LocalServer("LocalSiteServer", databaseVersion: 60))
            {
                Assert.True(InformationHelper.IsUpgradeConfigurationDBRequired());

                Assert.Equal(0, Main("/configureserver", "/quiet"));

                Assert.False(InformationHelper.IsUpgradeConfigurationDBRequired());
            }
        }

        [Theory]
        [InlineData("LocalSiteServer")]
        public void LicenceManagementIsRefusedForProductsOtherThanDemoAndLe(string productType)
        {
            using (new LocalServer(productType))
            {
                Assert.NotEqual(0, Main("/managelicense", "/quiet"));
            }
        }

        [Fact]
        public void NothingRunsWhenTheProductIsNotInstalled()
        {
            using (new LocalServer("Undefined"))
            {
                Assert.NotEqual(0, Main("/configureserver", "/quiet", "/port", "61003"));

                // The port given on the command line must not have been written.
                Assert.NotEqual(61003, InformationHelper.GetServerLocalConfig().Port);
            }
        }

        [Fact]
        public void LicenceManagementNeedsAConfiguredServer()
        {
            using (new LocalServer("SYS_PT_DEMO", isConfigured: false))
            {
                Assert.NotEqual(0, Main("/managelicense", "/quiet"));
            }
        }

        /// <summary>
        /// Three bad command lines: an unknown switch, /port with no value and a port that is not a
        /// number. Each must fail and leave the port unchanged.
        /// </summary>
        [Theory]
        [InlineData("/unknown")]
        [InlineData("/configureserver", "/quiet", "/port")]
        [InlineData("/configureserver", "/quiet", "/port", "x")]
        public void BadCommandLinesEndWithAnErrorCode(params string[] args)
        {
            using (new LocalServer("LocalSiteServer"))
            {
                var before = InformationHelper.GetServerLocalConfig().Port;

                Assert.NotEqual(0, Main(args));
                Assert.Equal(before, InformationHelper.GetServerLocalConfig().Port);
            }
        }

        [Fact]
        public void QuietResetReinitialisesTheServer()
        {
            using (new LocalServer("LocalSiteServer"))
            {
                var before = System.Text.Encoding.UTF8.GetString(InformationHelper.GetAdditionalInformation());

                Assert.Equal(0, Main("/configureserver", "/quiet", "/reset"));

                var after = System.Text.Encoding.UTF8.GetString(InformationHelper.GetAdditionalInformation());
                // ServerGuid is read from the JSON additional information. A reset must give the
                // server a new one.
                Assert.NotEqual((string)Newtonsoft.Json.Linq.JObject.Parse(before)["ServerGuid"], (string)Newtonsoft.Json.Linq.JObject.Parse(after)["ServerGuid"]);
            }
        }

        [Fact]
        public void UpgradeWithUiShowsTheProgressDialogUntilItIsDone()
        {
            using (new LocalServer("LocalSiteServer", databaseVersion: 60))
            using (var ui = new UiPump())
            {
                // ConfigureUi runs before Upgrade(true) so the upgrade can show its progress
                // dialog.
                Garvanex.BootStrapper.ConfigureUi();

                Garvanex.Wizards.Infrastructure.Tools.ServerManager.Upgrade(true);

                // Exactly one window is shown, the ServerManagerView, and the upgrade is done by
                // the time Upgrade returns.
                Assert.IsType<Garvanex.Wizards.Infrastructure.Tools.ServerManagerView>(Assert.Single(ui.Windows));
                Assert.False(InformationHelper.IsUpgradeConfigurationDBRequired());
            }
        }
    }
}
