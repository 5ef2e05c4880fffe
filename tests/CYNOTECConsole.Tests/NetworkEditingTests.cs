using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Network;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// A network edited through its object view model and details page, as NetworkView joins them: OK sends the
    /// object to the central server through Utils.UpdateObjects, and the page's rules refuse a bad address.
    /// </summary>
    [Collection("central server")]
    public class NetworkEditingTests
    {
        /// <summary>
        /// Joins the view model to a Details page alone, as NetworkView joins them; CreateObject
        /// starts a network not yet on the server.
        /// </summary>
        private static NetworkViewModel NewNetwork(out NetworkDetailViewModel page)
        {
            var viewModel = new NetworkViewModel();
            page = new NetworkDetailViewModel();
            viewModel.InitializePages(new Dictionary<PageViewType, IGarvanexPageViewModel> { { PageViewType.Details, page } });
            viewModel.CreateObject();
            return viewModel;
        }

        private static CentralServer.Network[] StoredNetworks()
        {
            var request = new ObjectRequestEx();
            request.ObjectTypes.Add(CSObjectTypes.Network);
            return Globals.CurrentSession.DataManager.GetObjects(request).GetCsObjects<CentralServer.Network>().ToArray();
        }

        /// <summary>Runs the test in a session on a fresh stand-in, as the console's login starts one.</summary>
        private static void WithSession(System.Action test)
        {
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                try
                {
                    test();
                }
                finally
                {
                    // Disposed even when the test fails, so no session outlives it into the next
                    // test of the collection.
                    Globals.CurrentSession.Dispose();
                }
            }
        }

        [Fact]
        public void ANewNetworkIsCreatedOnTheServerWithTheTrimmedValues()
        {
            WithSession(() =>
            {
                NetworkDetailViewModel page;
                var viewModel = NewNetwork(out page);
                var before = StoredNetworks().Length;

                // The spaces must be trimmed off before the title is stored.
                page.Title = " Head office ";
                page.LocalMask = "10.1.0.0/16";
                // An empty public address is accepted; the apply below must succeed.
                page.PublicIp = "";

                Assert.True(viewModel.ApplyChanges(false));
                Assert.True(viewModel.Result.IsApplied);

                var stored = StoredNetworks();
                Assert.Equal(before + 1, stored.Length);
                // The stored network is found by the Id the result reports.
                var network = stored.Single(x => x.Id == viewModel.Result.Id);
                Assert.Equal("Head office", network.Title);
                Assert.Equal("10.1.0.0/16", network.LocalMask);
            });
        }

        [Fact]
        public void ABadLocalMaskIsRefusedAndNothingIsSent()
        {
            WithSession(() =>
            {
                NetworkDetailViewModel page;
                var viewModel = NewNetwork(out page);
                var before = StoredNetworks().Length;

                page.Title = "Branch";
                // A prefix of 99 is beyond 32 bits, so the page's rule must refuse it.
                page.LocalMask = "10.1.0.0/99";

                Assert.False(viewModel.ApplyChanges(false));
                Assert.False(page.IsValid);
                Assert.Contains(page.LastValidationResult.ValidationErrors, x => x.PropertyName == "LocalMask");
                // An unchanged count shows that nothing was sent.
                Assert.Equal(before, StoredNetworks().Length);
            });
        }
    }
}
