/*
 * Drives BackupRestoreViewModel through its backup and restore flows by executing NextCommand as
 * the wizard's buttons would, against a LocalServer that the wizards talk to. Page reads the
 * current step's ViewKind as a BackupRestoreStepKind. StartBackup starts the wizard, steps once
 * onto the backup options and fills in the file name and description. The work started by the last
 * Next finishes later, so tests pump messages through UiPump until the expected final page shows.
 * UiPump also answers and records message boxes. Results are checked through InformationHelper:
 * the written backup's data, the files in the backup folder and the version a point carries.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Wizards.BackupRestore;
using Xunit;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// The backup and restore wizard (BackupRestoreViewModel with its backup and restore pages),
    /// moved through its steps as the Next buttons move it.
    /// </summary>
    [Collection("Local server")]
    public class BackupRestoreTests
    {
        /// <summary>
        /// The cast holds because the wizard's steps carry BackupRestoreStepKind values as their
        /// ViewKind.
        /// </summary>
        private static BackupRestoreStepKind Page(BackupRestoreViewModel vm)
        {
            return (BackupRestoreStepKind)vm.CurrentStep.ViewKind;
        }

        private static BackupRestoreViewModel StartBackup(string filename)
        {
            var vm = new BackupRestoreViewModel();
            // Start comes before the first Next. Without FlowKind set, that Next lands on the
            // backup options.
            vm.Start();
            vm.NextCommand.Execute(null);
            Assert.Equal(BackupRestoreStepKind.BackupOptions, Page(vm));
            vm.BackupViewModel.Filename = filename;
            vm.BackupViewModel.Description = "before the upgrade";
            return vm;
        }

        [Fact]
        public void BackupWritesAnLxbFileAndEndsOnTheCompletedPage()
        {
            using (var server = new LocalServer("LocalSiteServer"))
            using (var ui = new UiPump())
            {
                var file = Path.Combine(server.Folder, "manual.lxb");
                var vm = StartBackup(file);

                // On the options page, Next starts writing the backup.
                vm.NextCommand.Execute(null);

                // Pump processes UI messages until the condition holds, and the test needs it to
                // report true.
                Assert.True(ui.Pump(() => Page(vm) == BackupRestoreStepKind.BackupSuccess));
                var written = InformationHelper.GetBackupResultData(file);
                Assert.True(written.Succeeded);
                Assert.Equal("before the upgrade", written.Description);
                // The backup lists at least one file in the Configuration group.
                Assert.Contains(written.Files, x => x.Group == BackupFileGroup.Configuration);
                // Progress ends at 100.
                Assert.Equal(100, vm.Percent);
            }
        }

        [Fact]
        public void AnExistingFileIsReplacedOnlyAfterConfirmation()
        {
            using (var server = new LocalServer("LocalSiteServer"))
            using (var ui = new UiPump(DialogResult.No))
            {
                var file = Path.Combine(server.Folder, "manual.lxb");
                File.WriteAllText(file, "older");
                var vm = StartBackup(file);

                vm.NextCommand.Execute(null);

                // Declining keeps the wizard on the options page, shows exactly one message and
                // leaves the old content in place.
                Assert.Equal(BackupRestoreStepKind.BackupOptions, Page(vm));
                Assert.Single(ui.Messages);
                Assert.Equal("older", File.ReadAllText(file));
            }
        }

        [Fact]
        public void BackupThatCannotBeWrittenEndsOnTheFailedPage()
        {
            using (var server = new LocalServer("LocalSiteServer"))
            using (var ui = new UiPump())
            {
                // A file stands where the backup's folder should be, so no path through it can be
                // created and writing must fail.
                var blocker = Path.Combine(server.Folder, "not-a-folder");
                File.WriteAllText(blocker, "");
                var vm = StartBackup(Path.Combine(blocker, "manual.lxb"));

                vm.NextCommand.Execute(null);

                Assert.True(ui.Pump(() => Page(vm) == BackupRestoreStepKind.BackupFailed));
                // A failed backup leaves a non-zero ErrorCode.
                Assert.NotEqual(0, vm.ErrorCode);
            }
        }

        [Fact]
        public void RestoreMakesASafetyBackupThenRestoresThePickedPoint()
        {
            using (new LocalServer("LocalSiteServer"))
            using (var ui = new UiPump())
            {
                // The point is written into the backup directory the restore page lists.
                var folder = InformationHelper.GetBackupDirectory();
                var point = InformationHelper.BackupConfiguration(Path.Combine(folder, "point.lxb"), "restore point", BackupFileGroup.All, null);
                Assert.True(point.Succeeded);

                var vm = new BackupRestoreViewModel();
                vm.Start();
                // Setting FlowKind after Start and before Next sends the first Next to the restore
                // points page.
                vm.FlowKind = FlowKind.Restore;
                vm.NextCommand.Execute(null);
                Assert.Equal(BackupRestoreStepKind.RestorePoints, Page(vm));
                var restore = vm.RestoreViewModel;
                // With no point picked, the restore cannot go on. Picking the written point makes
                // it applicable.
                Assert.False(restore.IsRestorePointApplicable());
                restore.RestorePointsViewModel.Current = restore.RestorePointsViewModel.Items.Single(x => x.Name == "point.lxb");
                Assert.True(restore.IsRestorePointApplicable());

                vm.NextCommand.Execute(null);
                Assert.Equal(BackupRestoreStepKind.RestoreOptions, Page(vm));
                // Configuration is included by default.
                Assert.True(restore.IncludeConfiguration);
                vm.NextCommand.Execute(null);

                // The restore is given a longer wait of 30000 than the other pumps, which use
                // UiPump's default.
                Assert.True(ui.Pump(() => Page(vm) == BackupRestoreStepKind.RestoreSuccess, 30000));
                // Two files are expected: the picked point and the safety backup made before
                // restoring.
                Assert.Equal(2, InformationHelper.GetAvailableBackupFiles(folder).Count);
            }
        }

        /// <summary>The restore page shows each point's version, that of the server that made it.</summary>
        [Fact]
        public void TheRestorePointsShowTheVersionOfTheServerThatMadeThem()
        {
            using (new LocalServer("LocalSiteServer"))
            {
                // The description is null here, since only the point's version matters.
                InformationHelper.BackupConfiguration(Path.Combine(InformationHelper.GetBackupDirectory(), "point.lxb"), null, BackupFileGroup.All, null);

                var vm = new BackupRestoreViewModel();
                vm.Start();
                vm.FlowKind = FlowKind.Restore;
                vm.NextCommand.Execute(null);

                var point = vm.RestoreViewModel.RestorePointsViewModel.Items.Single(x => x.Name == "point.lxb");
                Assert.Equal(new Version(4, 5, 0, 0), point.Version);
                Assert.True(point.IsApplicable);
            }
        }

        [Fact]
        public void APointOfANewerServerCannotBeRestored()
        {
            using (var server = new LocalServer("LocalSiteServer"))
            {
                var file = Path.Combine(server.Folder, "newer.lxb");
                var point = InformationHelper.BackupConfiguration(file, null, BackupFileGroup.All, null);
                // The minor part is raised by one so the point reads as made by a newer server.
                // For example, 4.5 becomes 4.6, written with two parts.
                var version = new Version(point.Version);
                point.Version = new Version(version.Major, version.Minor + 1).ToString();

                // The grid item is built straight from the changed data, without the wizard.
                var item = new RestorePointGridItem(point);

                Assert.False(item.IsApplicable);
                Assert.Equal(RestorePointStatus.Incompatible, item.Status);
            }
        }
    }
}
