/*
 * Lets the user attach one installer file to each of six fixed installation packages, covering
 * console, monitor and recording in 32- and 64-bit builds, and stores those choices through the
 * session's data manager. A private dictionary holds one entry per package. The six read-only
 * properties and both commands read or replace entries in it, and each replacement by a command is
 * followed by UpdateState. Load fills the dictionary from stored data, resets change tracking and
 * raises Loaded, and Save writes the whole dictionary back. Selecting a file loops through a file
 * dialog and its checks until a file passes or the user backs out.
 */
using System;
using System.Collections.Generic;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Commands.Generic;
using System.Diagnostics;
using System.Reflection;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    [SuppressMessage("Microsoft.Performance",
                     "CA1812:AvoidUninstantiatedInternalClasses",
                     Justification = "It is instantiated by GARVANEX.Infrastructure.Bindings.DataBinder")]
    [Infrastructure.Bindings.View(typeof(FileLocationsPageView))]
    public class FileLocationsPageViewModel : PageViewModel
    {
        /// <summary>
        /// One entry per package, created in the constructor; entries are replaced whole rather
        /// than edited in place, so a getter returns a different object after each select, clear or
        /// load.
        /// </summary>
        private readonly Dictionary<InstallationPackages, InstallationPackageData> _files;

        public FileLocationsPageViewModel(FileLocationsViewModel parent)
        {
            Parent = parent;

            // All six keys exist from construction, so the getters and the Clear command's indexer
            // reads find an entry even before Load runs.
            _files = new Dictionary<InstallationPackages, InstallationPackageData>
                     {
                         { InstallationPackages.Console32, new InstallationPackageData() },
                         { InstallationPackages.Console64, new InstallationPackageData() },
                         { InstallationPackages.Monitor32, new InstallationPackageData() },
                         { InstallationPackages.Monitor64, new InstallationPackageData() },
                         { InstallationPackages.Recording32, new InstallationPackageData() },
                         { InstallationPackages.Recording64, new InstallationPackageData() }
                     };

            // These properties have no setters; their values change only when the matching
            // dictionary entry is replaced.
            RegisterProperty<FileLocationsPageViewModel, InstallationPackageData>(x => x.Console32InstallationPackageData);
            RegisterProperty<FileLocationsPageViewModel, InstallationPackageData>(x => x.Console64InstallationPackageData);
            RegisterProperty<FileLocationsPageViewModel, InstallationPackageData>(x => x.Monitor32InstallationPackageData);
            RegisterProperty<FileLocationsPageViewModel, InstallationPackageData>(x => x.Monitor64InstallationPackageData);
            RegisterProperty<FileLocationsPageViewModel, InstallationPackageData>(x => x.Recording32InstallationPackageData);
            RegisterProperty<FileLocationsPageViewModel, InstallationPackageData>(x => x.Recording64InstallationPackageData);

            TrackChanges(() => Console32InstallationPackageData);
            TrackChanges(() => Console64InstallationPackageData);
            TrackChanges(() => Monitor32InstallationPackageData);
            TrackChanges(() => Monitor64InstallationPackageData);
            TrackChanges(() => Recording32InstallationPackageData);
            TrackChanges(() => Recording64InstallationPackageData);

            // Both commands take the package enum as their parameter, so one command instance
            // serves all six packages.
            SelectFileCommand = new HardCommand<InstallationPackages>(ExecuteSelectFileCommand, CanExecuteSelectFileCommand);
            RegisterCommand(SelectFileCommand);

            ClearFileCommand = new HardCommand<InstallationPackages>(ExecuteClearFileCommand, CanExecuteClearFileCommand);
            RegisterCommand(ClearFileCommand);
        }

        #region Properties

        public FileLocationsViewModel Parent { get; private set; }

        public InstallationPackageData Console32InstallationPackageData
        {
            get { return _files[InstallationPackages.Console32]; }
        }

        public InstallationPackageData Console64InstallationPackageData
        {
            get { return _files[InstallationPackages.Console64]; }
        }

        public InstallationPackageData Monitor32InstallationPackageData
        {
            get { return _files[InstallationPackages.Monitor32]; }
        }

        public InstallationPackageData Monitor64InstallationPackageData
        {
            get { return _files[InstallationPackages.Monitor64]; }
        }

        public InstallationPackageData Recording32InstallationPackageData
        {
            get { return _files[InstallationPackages.Recording32]; }
        }

        public InstallationPackageData Recording64InstallationPackageData
        {
            get { return _files[InstallationPackages.Recording64]; }
        }

        #endregion

        #region Commands

        public ICommand SelectFileCommand { get; private set; }
        public ICommand ClearFileCommand { get; private set; }

        /// <summary>
        /// Selecting is always allowed, even for a package that already has a file; a new selection
        /// replaces it.
        /// </summary>
        private bool CanExecuteSelectFileCommand(InstallationPackages package)
        {
            return true;
        }

        void ExecuteSelectFileCommand(InstallationPackages package)
        {
            string path;
            string originalFilename;
            Version version;

            // Each pass opens a fresh dialog: continue reopens it after a rejected file, return
            // leaves the entry unchanged, and break accepts the file held in path,
            // originalFilename and version.
            while (true)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Title = Garvanex.Shell.Properties.Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_SelecInstallationFile,
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    Filter = Garvanex.Shell.Properties.Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_Filter,
                    FilterIndex = 1
                };

                // Any result other than OK abandons the selection with no change.
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                path = openFileDialog.FileName;

                // A network path such as \\host\share\setup.exe gives a UNC Uri and is refused,
                // and the dialog opens again.
                Uri fileUri = new Uri(path);
                if (fileUri.IsUnc)
                {
                    DialogUtils.ShowError(Garvanex.Shell.Properties.Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_InstallationMustBeLocal);
                    continue;
                }

                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(path);
                // The file's embedded OriginalFilename must equal the package name plus ".exe",
                // ignoring case, so a renamed installer file is still recognised while an
                // installer for another package is refused.
                if (string.Compare(fileVersionInfo.OriginalFilename, ServerHelpers.GetPackageName(package) + ".exe", StringComparison.InvariantCultureIgnoreCase) != 0)
                {
                    DialogUtils.ShowError(Garvanex.Shell.Properties.Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_IntallationTypeIsNotRevognized);
                    continue;
                }

                originalFilename = fileVersionInfo.OriginalFilename;

                // The shell's own product version, read from this assembly's file, is the
                // reference that the chosen installer is compared against.
                Assembly thisAssembly = Assembly.GetExecutingAssembly();
                FileVersionInfo thisAssemblyfileVersionInfo = FileVersionInfo.GetVersionInfo(thisAssembly.Location);
                Version thisVersion = new Version(
                    thisAssemblyfileVersionInfo.ProductMajorPart,
                    thisAssemblyfileVersionInfo.ProductMinorPart,
                    thisAssemblyfileVersionInfo.ProductBuildPart,
                    thisAssemblyfileVersionInfo.ProductPrivatePart);

                version = new Version(fileVersionInfo.ProductMajorPart,
                    fileVersionInfo.ProductMinorPart,
                    fileVersionInfo.ProductBuildPart,
                    fileVersionInfo.ProductPrivatePart);

                // Both versions pass through Misc.NewVersion with 3 before the comparison, and the
                // user is asked only when the shell's version is greater. Cancel aborts, No
                // reopens the dialog, and any other answer accepts the older installer.
                if (Misc.NewVersion(thisVersion, 3) > Misc.NewVersion(version, 3))
                {
                    DialogResult dialogResult =
                        DialogUtils.ShowQuestion(
                            string.Format(Garvanex.Shell.Properties.Resources.FileLocationsPageViewModel_ExecuteSelectFileCommand_InstalltionVersionIsLessThanExpected,
                                fileVersionInfo.ProductVersion, thisAssemblyfileVersionInfo.ProductVersion));

                    if (dialogResult == DialogResult.Cancel)
                    {
                        return;
                    }

                    if (dialogResult == DialogResult.No)
                    {
                        continue;
                    }
                }

                break;
            }

            // The MD5 hash is computed only after the loop has accepted a file.
            string checksum = HashHelper.GetMd5HashFromFile(path);

            // The old entry is replaced by a new object holding the hash, path, version text and
            // embedded filename, and UpdateState follows, as it does after a clear.
            _files[package] = new InstallationPackageData
                              {
                                  Md5 = checksum,
                                  Path = path,
                                  Version = version.ToString(),
                                  OriginalFileName = originalFilename
                              };

            UpdateState();
        }

        /// <summary>
        /// Clear is enabled only when the package's entry has a path that is not null, empty or
        /// whitespace.
        /// </summary>
        private bool CanExecuteClearFileCommand(InstallationPackages installationPackage)
        {
            return !string.IsNullOrWhiteSpace(_files[installationPackage].Path);
        }

        void ExecuteClearFileCommand(InstallationPackages installationPackage)
        {
            // Clearing swaps in an empty entry instead of removing the key, so the getters and
            // Save still see all six packages.
            _files[installationPackage] = new InstallationPackageData();

            UpdateState();
        }

        #endregion

        #region Overrides

        public override void Load()
        {
            // Any of the six packages missing from the stored data gets an empty entry, and stored
            // keys beyond the six are ignored.
            Dictionary<InstallationPackages, InstallationPackageData> metaFiles = Globals.CurrentSession.DataManager.Do(x => x.GetInstallationPackages());

            // Iterating a copy of the keys lets the loop assign into _files without enumerating
            // the dictionary it is writing to.
            List<InstallationPackages> packages = new List<InstallationPackages>(_files.Keys);
            InstallationPackageData file;
            foreach (InstallationPackages package in packages)
            {
                if (!metaFiles.TryGetValue(package, out file))
                {
                    file = new InstallationPackageData();
                }

                _files[package] = file;

            }

            // Runs only after every entry has been assigned, so the loaded values are in place
            // before changes are reset and Loaded is raised.
            ResetChanges();

            OnLoaded();
        }

        public override void Save()
        {
            // The whole dictionary is passed with empty entries included, so a cleared package is
            // written as an empty entry.
            Globals.CurrentSession.DataManager.Do(x => x.SetInstallationPackages(_files));
        }

        #endregion

        #region Events

        public event EventHandler Loaded;

        protected virtual void OnLoaded()
        {
            // Copying the delegate first means that a handler removed on another thread between
            // the null check and the call cannot cause a NullReferenceException.
            EventHandler handler = Loaded;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
