/*
 * Shows the server's six installation package entries (32 and 64 bit variants of three package
 * kinds) read-only and offers an edit command that opens a separate editing dialog. The values
 * live in the _files dictionary, seeded with empty entries in the constructor so that all six
 * getters can be bound before any data arrives. Load replaces each entry with what the data
 * manager returns, then resets tracked changes and raises Loaded. After the edit dialog closes,
 * the page reloads from the server and notifies its properties, so the view shows whatever was
 * saved in the dialog.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell;
using Garvanex.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    [View(typeof (FileLocationsReadonlyPageView))]
    public class FileLocationsReadonlyPageViewModel : PageViewModel
    {
        /// <summary>
        /// Holds exactly the six keys added in the constructor; Load replaces the values but never
        /// adds or removes keys, so each property getter always finds its key.
        /// </summary>
        private readonly Dictionary<InstallationPackages, InstallationPackageData> _files;

		public FileLocationsReadonlyPageViewModel(SystemUpgradeViewModel parent)
		{
		    Parent = parent;
            // Each package starts as an empty InstallationPackageData, so bound getters return an
            // object rather than throwing before the first Load.
            _files = new Dictionary<InstallationPackages, InstallationPackageData>
		                 {
                                 {InstallationPackages.Console32, new InstallationPackageData()},
                                 {InstallationPackages.Console64, new InstallationPackageData()},
                                 {InstallationPackages.Monitor32, new InstallationPackageData()},
                                 {InstallationPackages.Monitor64, new InstallationPackageData()},
                                 {InstallationPackages.Recording32, new InstallationPackageData()},
                                 {InstallationPackages.Recording64, new InstallationPackageData()},
                             };

		    // Each of the six read-only properties is registered and then change-tracked below, so
		    // the view can bind to them and ResetChanges in Load covers all of them.
		    RegisterProperty<FileLocationsReadonlyPageViewModel, InstallationPackageData>(x => x.Console32InstallationPackageData);
            RegisterProperty<FileLocationsReadonlyPageViewModel, InstallationPackageData>(x => x.Console64InstallationPackageData);
            RegisterProperty<FileLocationsReadonlyPageViewModel, InstallationPackageData>(x => x.Monitor32InstallationPackageData);
            RegisterProperty<FileLocationsReadonlyPageViewModel, InstallationPackageData>(x => x.Monitor64InstallationPackageData);
            RegisterProperty<FileLocationsReadonlyPageViewModel, InstallationPackageData>(x => x.Recording32InstallationPackageData);
            RegisterProperty<FileLocationsReadonlyPageViewModel, InstallationPackageData>(x => x.Recording64InstallationPackageData);

            TrackChanges(() => Console32InstallationPackageData);
            TrackChanges(() => Console64InstallationPackageData);
            TrackChanges(() => Monitor32InstallationPackageData);
            TrackChanges(() => Monitor64InstallationPackageData);
            TrackChanges(() => Recording32InstallationPackageData);
            TrackChanges(() => Recording64InstallationPackageData);

            EditCommand = new HardCommand(ExecuteEditCommand, CanExecuteEditCommand);
            RegisterCommand(EditCommand);
		}

        /// <summary>
        /// Edit is allowed only when the server product type is CentralServer and the data manager
        /// reports a connection to the local server; both must be true.
        /// </summary>
        private bool CanExecuteEditCommand()
        {
            bool result = (InformationHelper.GetServerProductType() == ProductTypes.CentralServer) && Globals.CurrentSession.DataManager.Do(x => x.IsConnectedToLocalServer());

            return result;
        }
        /// <summary>
        /// Builds a fresh multi-page file locations model, loads it, wraps it in a dialog view
        /// model and shows it; this page never edits its own values.
        /// </summary>
        private void ExecuteEditCommand()
        {
            FileLocationsViewModel viewModel = new FileLocationsViewModel();

            viewModel.Load();

            FileLocationsView view = new FileLocationsView { ViewModel = new FileLocationsDialogViewModel { MultiPageViewModel = viewModel } };

            DialogUtils.ShowDialogView(view);
            // Reloads after the dialog returns, whatever the user chose, so the read-only values
            // match the server afterwards.
            Load();
            NotifyProperties();
        }

        public ICommand EditCommand { get; private set; }

        public SystemUpgradeViewModel Parent { get; private set; }

        /// <summary>
        /// Each getter reads its fixed key from _files; the value object changes on every Load,
        /// which is why NotifyProperties is called after the edit dialog.
        /// </summary>
        public InstallationPackageData Console32InstallationPackageData { get { return _files[InstallationPackages.Console32]; } }

        public InstallationPackageData Console64InstallationPackageData { get { return _files[InstallationPackages.Console64]; } }

        public InstallationPackageData Monitor32InstallationPackageData { get { return _files[InstallationPackages.Monitor32]; } }

        public InstallationPackageData Monitor64InstallationPackageData { get { return _files[InstallationPackages.Monitor64]; } }

        public InstallationPackageData Recording32InstallationPackageData { get { return _files[InstallationPackages.Recording32]; } }

        public InstallationPackageData Recording64InstallationPackageData { get { return _files[InstallationPackages.Recording64]; } }


        public override void Load()
		{
            var loadedFiles = Globals.CurrentSession.DataManager.Do(x => x.GetInstallationPackages());

            // Keys are copied to a list first so that assigning _files[key] inside the loop does
            // not change the collection being enumerated.
            var keys = _files.Keys.ToList();
            foreach (var key in keys)
            {
                InstallationPackageData data;
                // A package the server did not return gets an empty entry instead of keeping the
                // previous value; packages the server returns under other keys are ignored.
                if (!loadedFiles.TryGetValue(key, out data))
                {
                    data = new InstallationPackageData();
                }
                _files[key] = data;
            }

            // Called only after all six values are replaced, so the freshly loaded data does not
            // count as a user change.
            ResetChanges();
            OnLoaded();
		}

        public event EventHandler Loaded;
        protected virtual void OnLoaded()
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var handler = Loaded;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
