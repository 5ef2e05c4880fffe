/*
 * Tests the server setup wizard's view model against a local server, using the same steps
 * BootStrapper uses: set properties, call Validate, then call ConfigureServer. Each test opens a
 * LocalServer scope with a product name and an optional unconfigured flag, builds the view model
 * inside it, and checks the result through InformationHelper or by logging in over a Connection.
 * The shared "Local server" collection keeps these tests from running at the same time as other
 * tests that use that server.
 */
using System.Linq;
using CentralServer;
using Connection = CentralServer.ServerConnection.Connection;
using Garvanex.Wizards.ServerSetupWizard;
using Xunit;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// The server setup wizard's view model, driven as BootStrapper drives it with
    /// /configureserver /quiet [/port N] [/reset]: Validate, then ConfigureServer (the quiet runs
    /// themselves are in BootStrapperTests).
    /// </summary>
    [Collection("Local server")]
    public class ServerSetupTests
    {
        /// <summary>
        /// Both values sit one step outside the accepted range: 0 is just below 1 and 65536 is just
        /// above 65535.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(65536)]
        public void PortOutsideOneTo65535IsRefused(int port)
        {
            using (new LocalServer("LocalSiteServer"))
            {
                var vm = new ServerSetupWizardViewModel { Port = port };

                Assert.False(vm.Validate());
            }
        }

        [Fact]
        public void ConfiguredServerOnlyChangesItsPort()
        {
            using (new LocalServer("LocalSiteServer"))
            {
                // The name is read before setup so the test can show that only Port changed
                // afterwards.
                var before = InformationHelper.GetServerLocalConfig();
                var vm = new ServerSetupWizardViewModel { Port = 60600 };

                // This server is already configured, so Validate and ConfigureServer run the
                // configured-server path.
                Assert.True(vm.IsConfigured);
                Assert.True(vm.Validate());
                vm.ConfigureServer();

                var after = InformationHelper.GetServerLocalConfig();
                Assert.Equal(60600, after.Port);
                Assert.Equal(before.Name, after.Name);
            }
        }

        [Fact]
        public void ProductWithoutSetupOpensOnTheFailedPage()
        {
            using (new LocalServer("SYS_PT_DEMO"))
            {
                // The failed page and its reason are set when the view model is built, before any
                // Validate call.
                var vm = new ServerSetupWizardViewModel();

                Assert.Equal(ServerSetupWizardStepViewKind.ServerSetupFailed, vm.StepKind);
                Assert.Equal("Unable to determine product type.", vm.FailureReason);
            }
        }

        [Fact]
        public void InternetHostIsRequiredOnlyForLanInternetConnections()
        {
            // isConfigured false means setup will create the network, so the connection type
            // matters.
            using (new LocalServer("GlobalScanningServer", isConfigured: false))
            {
                var vm = new ServerSetupWizardViewModel { ConnectionType = ConnectionType.Internet };
                Assert.True(vm.Validate());

                vm.ConnectionType = ConnectionType.LanInternet;
                // Switching to LanInternet without a host makes Validate fail; setting InternetIp
                // makes it pass again.
                Assert.False(vm.Validate());

                vm.InternetIp = "cameras.example.org";
                Assert.True(vm.Validate());
            }
        }

        /// <summary>
        /// A host name typed under Lan/Internet, then Lan only chosen (the page hides the field): the network
        /// gets no internet address.
        /// </summary>
        [Fact]
        public void LanOnlySetupSavesNoInternetHost()
        {
            using (new LocalServer("GlobalScanningServer", isConfigured: false))
            {
                // The host is typed first and the type is changed to Lan afterwards, which is the
                // order that leaves a stale host behind.
                var vm = new ServerSetupWizardViewModel { InternetIp = "cameras.example.org" };
                vm.ConnectionType = ConnectionType.Lan;
                Assert.True(vm.Validate());
                vm.ConfigureServer();

                using (var admin = new Connection("localhost", "admin", "admin"))
                {
                    Assert.True(admin.ConnectSynchronously());
                    // Single also checks that setup created exactly one network.
                    var network = admin.AdminSession.GetObjects(new[] { CSObjectTypes.Network }).GetCsObjects<Network>().Single();
                    Assert.Equal(vm.Adapter.IpAddressWithMask, network.LocalMask);
                    // The earlier host name is dropped and an empty string is saved in its place.
                    Assert.Equal(string.Empty, network.PublicIp);
                }
            }
        }

        /// <summary>
        /// A reset (/configureserver /reset, Reset in the wizard) keeps the users: one added before still logs in
        /// with its password and is still in its group.
        /// </summary>
        [Fact]
        public void ResetKeepsTheUsersTheirPasswordsAndGroups()
        {
            using (new LocalServer("LocalSiteServer"))
            {
                using (var admin = new Connection("localhost", "admin", "admin"))
                {
                    Assert.True(admin.ConnectSynchronously());
                    var request = new UpdateRequest();
                    // The relation's second argument, -1, matches the new user's Id; the final
                    // check finds that relation under the user's real id.
                    request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Create, new User { Id = -1, Title = "guard", Enabled = true, Password = "Guard12" }));
                    request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Create, new Relation(21, -1)));
                    Assert.Equal(0, admin.AdminSession.UpdateObjects(request).ErrorCode);
                }

                // A reset with no Port set, so only the users kept across it are checked.
                var vm = new ServerSetupWizardViewModel { IsReset = true };
                Assert.True(vm.Validate());
                vm.ConfigureServer();

                using (var guard = new Connection("localhost", "guard", "Guard12"))
                {
                    // Logging in with the password set before the reset shows the user record
                    // survived.
                    Assert.True(guard.ConnectSynchronously());
                    var memberships = guard.AdminSession.GetObjects(new[] { CSObjectTypes.ResourceMembership }).GetCsObjects<Relation>();
                    Assert.Contains(memberships, x => x.ParentId == 21 && x.ChildId == guard.UserId);
                }
            }
        }
    }
}
