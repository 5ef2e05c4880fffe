using System.IO;
using CentralServer;
using CentralServer.Hosting;
using Garvanex.Wizards.ServerSetupWizard;
using Xunit;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// What the wizards program's jobs leave in the local server's data as the next run reads it.
    /// </summary>
    [Collection("Local server")]
    public class StandInDataTests
    {
        /// <summary>
        /// A reset of a configured site server (/configureserver /reset) starts the objects again from the shipped
        /// seed but keeps the installation: the next setup run still knows the product and can reset it again.
        /// </summary>
        [Fact]
        public void AResetKeepsTheProductSoTheNextSetupStillKnowsIt()
        {
            using (var server = new LocalServer("LocalSiteServer"))
            {
                File.Copy(CentralServerHost.DefaultSeedFile, Path.Combine(server.Folder, "seed.json"), true);
                var vm = new ServerSetupWizardViewModel { Port = 60600, IsReset = true };
                Assert.True(vm.IsResettable);
                Assert.True(vm.Validate());
                vm.ConfigureServer();

                Assert.Equal(ProductTypes.LocalSiteServer, InformationHelper.GetServerProductType());
                var next = new ServerSetupWizardViewModel();
                Assert.NotEqual(ServerSetupWizardStepViewKind.ServerSetupFailed, next.StepKind);
                Assert.True(next.IsResettable);
                Assert.Equal(60600, InformationHelper.GetServerLocalConfig().Port);
            }
        }
    }
}
