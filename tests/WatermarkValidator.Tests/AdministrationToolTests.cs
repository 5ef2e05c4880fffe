/*
 * Tests the overlay visibility tool. FrameViewModel holds the pages, a change flag, a save command
 * and a static exit code; its active page is a VisibilityListViewModel listing overlays with one
 * visibility mode each. Saving writes the admin data file, and each new page model loads what the
 * last save wrote, so tests can check persistence by building another page. Export and import go
 * through IImportExportSettings to a separate config file without touching the admin data file.
 * The last tests write storage directly to check how unknown entries and bad import files are
 * handled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CSM.AdministrationTool;
using CSM.AdministrationTool.Interfaces;
using CSM.AdministrationTool.Visibility;
using CSM.Shared.DataContracts;
using CSM.Shared.Generic;
using CSM.Shared.Helpers;
using CSM.Shared.Visibility;
using Quanelin.Serialization;
using Xunit;

namespace WatermarkValidator.Tests
{
    /// <summary>
    /// CSM.AdministrationTool. The admin data file is pointed at a test folder through CSM_ADMIN_DATA; the tests of
    /// this class run one after another.
    /// </summary>
    public class AdministrationToolTests : IDisposable
    {
        /// <summary>
        /// The admin data path lies in ProgramData and CSM subfolders that the test never creates,
        /// so saving must create them for the file-exists check to pass.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "csm-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string _adminData;

        public AdministrationToolTests()
        {
            Directory.CreateDirectory(_folder);
            _adminData = Path.Combine(_folder, "ProgramData", "CSM", "AdminData.config");
            Environment.SetEnvironmentVariable("CSM_ADMIN_DATA", _adminData);
        }

        public void Dispose()
        {
            // Cleared so the variable does not point at a deleted folder for anything else run in
            // this process.
            Environment.SetEnvironmentVariable("CSM_ADMIN_DATA", null);
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Single throws if the page lists the overlay type more than once or not at all.
        /// </summary>
        private static VisibilityItemViewModel Item(VisibilityListViewModel page, OverlayType type)
        {
            return page.Overlays.Single(o => o.Type == type);
        }

        private static VisibilityListViewModel Page(FrameViewModel frame)
        {
            return (VisibilityListViewModel)frame.Active;
        }

        [Fact]
        public void Changed_settings_are_saved_and_the_exit_code_is_Ok()
        {
            var frame = new FrameViewModel();
            // A fresh page lists 16 overlays, all Visible, and the static exit code stays Cancel
            // until a save.
            Assert.Equal(16, Page(frame).Overlays.Count);
            Assert.All(Page(frame).Overlays, o => Assert.Equal(OverlayVisibilityMode.Visible, o.VisibilityMode));
            Assert.Equal(ApplicationExitCode.Cancel, FrameViewModel.ExitCode);

            Item(Page(frame), OverlayType.LiveTab).VisibilityMode = OverlayVisibilityMode.Collapsed;
            Assert.True(frame.IsChanged);
            // Saving turns the exit code to Ok, clears IsChanged on the frame and the page, and
            // writes the file. A new page then loads LiveTab as Collapsed, while untouched
            // overlays stay Visible and unchanged.
            frame.SaveCommand.Execute(null);

            Assert.Equal(ApplicationExitCode.Ok, FrameViewModel.ExitCode);
            Assert.False(frame.IsChanged);
            Assert.False(Page(frame).IsChanged);
            Assert.True(System.IO.File.Exists(_adminData));
            var reloaded = new VisibilityListViewModel();
            Assert.Equal(OverlayVisibilityMode.Collapsed, Item(reloaded, OverlayType.LiveTab).VisibilityMode);
            Assert.Equal(OverlayVisibilityMode.Visible, Item(reloaded, OverlayType.PlaybackTab).VisibilityMode);
            Assert.False(reloaded.IsChanged);
        }

        [Fact]
        public void Closing_without_save_keeps_the_stored_settings_and_the_exit_code_is_Cancel()
        {
            var first = new FrameViewModel();
            Item(Page(first), OverlayType.HelpMenuButton).VisibilityMode = OverlayVisibilityMode.Collapsed;
            first.SaveCommand.Execute(null);

            // A new frame resets the exit code to Cancel even after an earlier save. A change that
            // is not saved leaves the stored Collapsed value for the next page to load.
            var frame = new FrameViewModel();
            Assert.Equal(ApplicationExitCode.Cancel, FrameViewModel.ExitCode);
            Assert.Equal(OverlayVisibilityMode.Collapsed, Item(Page(frame), OverlayType.HelpMenuButton).VisibilityMode);
            Item(Page(frame), OverlayType.HelpMenuButton).VisibilityMode = OverlayVisibilityMode.Visible;
            Assert.True(frame.IsChanged);

            Assert.Equal(ApplicationExitCode.Cancel, FrameViewModel.ExitCode);
            Assert.Equal(OverlayVisibilityMode.Collapsed, Item(new VisibilityListViewModel(), OverlayType.HelpMenuButton).VisibilityMode);
        }

        [Fact]
        public void Settings_exported_to_a_config_file_are_imported_by_another_page()
        {
            string exported = Path.Combine(_folder, "visibility.config");
            var frame = new FrameViewModel();
            Item(Page(frame), OverlayType.ChannelsPane).VisibilityMode = OverlayVisibilityMode.Collapsed;
            Item(Page(frame), OverlayType.LayoutsLiveToolbarButton).VisibilityMode = OverlayVisibilityMode.Collapsed;
            // Every page of the frame exports to the same file. Nothing is saved, which the check
            // on the admin data file confirms.
            frame.PageList.ToList().ForEach(vm => ((IImportExportSettings)vm).ExportSettings(exported));

            var other = new VisibilityListViewModel();
            Assert.False(other.IsChanged);
            ((IImportExportSettings)other).ImportSettings(exported);

            // After import, the page is marked changed, and every mode equals the exporting page's
            // mode, in the same overlay order.
            Assert.True(other.IsChanged);
            Assert.Equal(Page(frame).Overlays.Select(o => o.VisibilityMode), other.Overlays.Select(o => o.VisibilityMode));
            Assert.Equal(OverlayVisibilityMode.Collapsed, Item(other, OverlayType.LayoutsLiveToolbarButton).VisibilityMode);
            Assert.False(System.IO.File.Exists(_adminData));
        }

        [Fact]
        public void Stored_values_naming_no_overlay_or_mode_fall_back_to_defaults()
        {
            // Four entries: key 999, the None type, a known type with mode 7 that names no mode,
            // and one valid pair. Only ViewMenuButton ends up Collapsed, the others keep Visible,
            // and the loaded page is not marked changed.
            var storage = new DataContractsStorage();
            storage.Add(new VisibilityDataContract
            {
                OverlayVisibilityModes = new Dictionary<int, int>
                {
                    { 999, (int)OverlayVisibilityMode.Collapsed },
                    { (int)OverlayType.None, (int)OverlayVisibilityMode.Collapsed },
                    { (int)OverlayType.LibraryTab, 7 },
                    { (int)OverlayType.ViewMenuButton, (int)OverlayVisibilityMode.Collapsed },
                },
            });
            SerializationHelper.SavePersistentAdminData(storage);

            var page = new VisibilityListViewModel();

            Assert.False(page.IsChanged);
            Assert.Equal(new[] { OverlayType.ViewMenuButton },
                page.Overlays.Where(o => o.VisibilityMode == OverlayVisibilityMode.Collapsed).Select(o => o.Type).ToArray());
        }

        [Fact]
        public void Importing_a_bad_file_or_one_without_settings_changes_nothing()
        {
            string garbage = Path.Combine(_folder, "garbage.config");
            string empty = Path.Combine(_folder, "empty.config");
            System.IO.File.WriteAllText(garbage, "<configuration>not settings</configuration>");
            SerializationHelper.ExportPersistentData(empty, new DataContractsStorage());
            var page = new VisibilityListViewModel();
            Item(page, OverlayType.LiveTab).VisibilityMode = OverlayVisibilityMode.Collapsed;
            // AcceptChanges makes the Collapsed LiveTab the baseline, so any change made by an
            // import would show in IsChanged.
            page.AcceptChanges();

            // A file without settings and a missing file both throw, while a valid file with empty
            // storage imports without error. After all three, the page is unchanged and LiveTab is
            // still Collapsed.
            Assert.ThrowsAny<Exception>(() => ((IImportExportSettings)page).ImportSettings(garbage));
            Assert.ThrowsAny<Exception>(() => ((IImportExportSettings)page).ImportSettings(Path.Combine(_folder, "missing.config")));
            ((IImportExportSettings)page).ImportSettings(empty);

            Assert.False(page.IsChanged);
            Assert.Equal(OverlayVisibilityMode.Collapsed, Item(page, OverlayType.LiveTab).VisibilityMode);
        }
    }
}
