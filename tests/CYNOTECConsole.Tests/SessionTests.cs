using System.Linq;
using CentralServer;
using Garvanex.Shell;
using Garvanex.Shell.Data;
using Xunit;

namespace CYNOTECConsole.Tests
{
    [Collection("central server")]
    public class SessionTests
    {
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
                server.Host.DropConnections();
                Assert.Equal(1, disconnected);
                Assert.False(connection.IsConnected);
                Assert.Null(session.DataManager);
            }
        }
    }
}
