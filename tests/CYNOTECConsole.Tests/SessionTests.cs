/*
 * Checks what a GarvanexSession derives from the licence its server reports, how the sessions list
 * counts a second host on the same data folder, and how a session reacts when the server drops its
 * connections. Each test starts its own StandInServer, sets any licence on its host before
 * connecting, and connects as admin to localhost. The using blocks dispose session, connection and
 * server in reverse order; the server's Dispose clears CentralServerHost.Default and removes its
 * data folder.
 */
using System.Linq;
using CentralServer;
using CentralServer.Hosting;
using Garvanex.Shell;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.TableViews.Monitoring.UserSessions;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, which matters because they all swap the
    /// process-wide CentralServerHost.Default.
    /// </summary>
    [Collection("central server")]
    public class SessionTests
    {
        /// <summary>
        /// With the seed licence the type is Free and TemporaryFeatureAudio is the only feature; an
        /// admin log-in to localhost counts as central server and as admin.
        /// </summary>
        [Fact]
        public void SessionStartReadsTheStandInLicenceWhichGrantsNoPaidFeature()
        {
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            using (var session = new GarvanexSession(connection))
            {
                Assert.Equal(LicenseTypes.Free, session.License.Type);
                Assert.Equal(new[] { Feature.TemporaryFeatureAudio }, session.Features);
                Assert.True(session.IsCentralServer);
                Assert.True(session.IsAdmin);
            }
        }

        /// <summary>
        /// A Subscription licence with the Maps and EventNotificationRules flags yields the
        /// thirteen features listed, and Organizations is not among them.
        /// </summary>
        [Fact]
        public void SubscriptionLicenceAddsBothTypeGroupsAndFlagFeatures()
        {
            using (var server = new StandInServer())
            {
                server.Host.SetLicense(new License
                {
                    Type = LicenseTypes.Subscription,
                    FeatureFlags = LicenseFeatures.Maps | LicenseFeatures.EventNotificationRules
                });
                using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
                using (var session = new GarvanexSession(connection))
                {
                    var expected = new[]
                    {
                        Feature.Maps, Feature.EventsActions, Feature.TemporaryFeatureAudio,
                        Feature.SharedLayouts, Feature.Multicast, Feature.UserButtons, Feature.ExternalData,
                        Feature.Global, Feature.Networks, Feature.VideoWalls, Feature.Connections, Feature.Servers,
                        Feature.TemporaryFeatureAddMultipleDevices
                    };
                    // Both sides are sorted, so the features must match as a sequence regardless
                    // of the order the session lists them in.
                    Assert.Equal(expected.OrderBy(x => x), session.Features.OrderBy(x => x));
                    Assert.DoesNotContain(Feature.Organizations, session.Features);
                }
            }
        }

        [Fact]
        public void NetparamLicenceAddsOnlyTheSharedGroup()
        {
            using (var server = new StandInServer())
            {
                // Netparam gets SharedLayouts but not Networks, which a Subscription licence does
                // get.
                server.Host.SetLicense(new License { Type = LicenseTypes.Netparam });
                using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
                using (var session = new GarvanexSession(connection))
                {
                    Assert.Contains(Feature.SharedLayouts, session.Features);
                    Assert.DoesNotContain(Feature.Networks, session.Features);
                }
            }
        }

        [Fact]
        public void LostConnectionLeavesNoDataManagerAndRaisesDisconnected()
        {
            using (var server = new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            using (var session = new GarvanexSession(connection))
            {
                var disconnected = 0;
                session.Disconnected += (s, e) => disconnected++;
                // Disconnected must have fired exactly once by the time DropConnections returns,
                // since the count is asserted right after.
                server.Host.DropConnections();
                Assert.Equal(1, disconnected);
                Assert.False(connection.IsConnected);
                Assert.Null(session.DataManager);
            }
        }

        /// <summary>
        /// Monitoring, sessions lists a console of another process logged in to the same data folder (a second host
        /// object on that folder stands for it) until it logs off.
        /// </summary>
        [Fact]
        public void TheSessionsViewListsAConsoleOfAnotherProcessUntilItLogsOff()
        {
            TableViewTests.WithView(() => new UserSessionsTableView(), (view, model) =>
            {
                var viewModel = (UserSessionsTableViewModel)model;
                var own = CentralServerHost.Default;
                // The second host shares own.DataFolder and becomes Default, so the connection
                // below goes to it while the view still reads that folder.
                CentralServerHost.Default = new CentralServerHost(own.DataFolder, CentralServerHost.DefaultSeedFile);
                try
                {
                    // The sessions list counts two while this connection is open and one again
                    // once it is disposed.
                    using (StandInServer.Connect("localhost", "admin", "admin"))
                        Assert.Equal(2, viewModel.GetResourceData().Count);
                }
                finally
                {
                    // Putting the first host back in finally keeps it Default for the rest of the
                    // view test even if the assertion fails.
                    CentralServerHost.Default = own;
                }
                Assert.Single(viewModel.GetResourceData());
            });
        }
    }
}
