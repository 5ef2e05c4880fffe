/*
 * Checks the archive migration view model against local servers of two products. With a
 * GlobalServer product, the migrate command moves it at once to the completing step, and later to
 * the completed step, step 3. With a LocalSiteServer product, it opens on the failed step and
 * gives its reason.
 */
using Garvanex.Wizards.MigrateArchivesWizard;
using Xunit;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// The archive migration wizard (MigrateArchivesViewModel).
    /// </summary>
    [Collection("Local server")]
    public class MigrateArchivesTests
    {
        [Fact]
        public void MigrationRunsToTheCompletedPage()
        {
            using (new LocalServer("GlobalServer"))
            using (var ui = new UiPump())
            {
                var vm = new MigrateArchivesViewModel();
                Assert.Equal(MigrateArchivesWizardStepViewKind.MigrateArchives, vm.StepKind);

                vm.MigrateCommand.Execute(null);
                Assert.Equal(MigrateArchivesWizardStepViewKind.MigrateArchivesCompleting, vm.StepKind);

                // Pump runs the work queued on the UiPump context until the completed step is
                // reached. It returns false, failing the assertion, if that takes longer than its
                // default 20 seconds.
                Assert.True(ui.Pump(() => vm.StepKind == MigrateArchivesWizardStepViewKind.MigrateArchivesCompleted));
                Assert.Equal(3, vm.Step);
            }
        }

        [Fact]
        public void ProductsWithoutArchivesToMigrateOpenOnTheFailedPage()
        {
            using (new LocalServer("LocalSiteServer"))
            {
                var vm = new MigrateArchivesViewModel();

                Assert.Equal(MigrateArchivesWizardStepViewKind.MigrateArchivesFailed, vm.StepKind);
                Assert.Equal("Unable to determine product type.", vm.FailureReason);
            }
        }
    }
}
