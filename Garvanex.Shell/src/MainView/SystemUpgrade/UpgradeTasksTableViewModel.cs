/*
 * Grid model listing servers with their installation state, plus commands to install, reinstall or
 * break installation tasks and to reset server configuration. RefreshData pulls server entities,
 * the available installation packages and the installation status from the session, then creates
 * or updates one row per server status. The package dictionary it stores is what the command
 * checks use to pick the 32 or 64 bit recording package by each row's product architecture.
 * Commands act on all selected rows, send one request per row to the data manager and then refresh
 * without clearing, so rows are updated in place.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public class UpgradeTasksTableViewModel : GridViewModel<UpgradeTaskGridItem>
    {
        /// <summary>
        /// Filled by RefreshData; the command checks read it, so they rely on at least one refresh
        /// having run.
        /// </summary>
        private Dictionary<InstallationPackages, InstallationPackageData> _installationPackageDatas;

        #region .ctors 

        /// <summary>
        /// Initializes a new instance of the <see cref="UpgradeTasksTableViewModel"/> class.
        /// </summary>
        /// <param name="itemsSource">The items source.</param>
		public UpgradeTasksTableViewModel(BindingList<UpgradeTaskGridItem> itemsSource)
            : base(itemsSource)
		{
            // One parameterised command covers Install, Reinstall and Break; the parameter chooses
            // the branch in both the check and the execution.
            Command = new HardCommand<InstallationTaskCommands>(ExecuteCommand, CanExecuteCommand);
            RegisterCommand(Command);

            ResetConfigurationCommand = new HardCommand(ExecuteResetConfigurationCommand, CanExecuteResetConfigurationCommand);
            RegisterCommand(ResetConfigurationCommand);
        }

        #endregion

        #region properties

        public ICommand Command { get; private set; }
        public ICommand ResetConfigurationCommand { get; private set; }

        #endregion

        #region private methods

        /// <summary>
        /// Enabled only with a current row and at least one selected row that qualifies for reset.
        /// </summary>
        private bool CanExecuteResetConfigurationCommand()
        {
            if (Current == null)
            {
                return false;
            }

            var items = GetItemsForReset();
            return items.Any();
        }

        private IEnumerable<UpgradeTaskGridItem> GetItemsForReset()
        {
            var items = GetSelectedItems();
            // A row qualifies only when ConnectionResult equals 0 and its installation state is
            // Free or None; other selected rows are skipped, not rejected.
            return items.Where(x => x.ConnectionResult.Equals(0) && (x.InstalationState.Equals(InstallationStates.Free) || x.InstalationState.Equals(InstallationStates.None)));
        }

        private void ExecuteResetConfigurationCommand()
        {
            DialogResult questionResult = DialogUtils.ShowConfirmation(Resources.UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Question,
                Resources.UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Description,
                Resources.UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Caption,
                MessageBoxIcon.Question, "{AADF9FF5-D988-4FE6-A1A0-EA15BC409CA0}");

            // Any answer other than Yes leaves every server untouched.
            if (!questionResult.Equals(DialogResult.Yes))
            {
                return;
            }

            // The filter is evaluated again here, so it uses the selection and states as they are
            // after the confirmation.
            var items = GetItemsForReset();
            foreach (var item in items)
            {
                // Each row is copied into its own local that the lambda captures, so every call
                // uses its own row's Id.
                var task = item;
                Globals.CurrentSession.DataManager.Do(x => x.ResetRemoteServer(task.Id));
            }
            // false keeps existing rows and updates them in place.
            RefreshData(false);
        }

        /// <summary>
        /// All selected rows must pass; one failing row disables the command, and a row whose state
        /// has no value always fails. Break has no case here, so it only needs a current row and a
        /// known state on every selected row.
        /// </summary>
        private bool CanExecuteCommand(InstallationTaskCommands parameter)
		{
            if (Current == null)
		    {
		        return false;
            }

		    var items = GetSelectedItems();
		    foreach (var item in items)
		    {
		        if (!item.InstalationState.HasValue)
		        {
		            return false;
		        }

		        switch (parameter)
                {
                    // Install needs the Free state, a server row with a matching package, a
                    // non-blank path, a parseable version, and a package version newer than the
                    // installed one.
                    case InstallationTaskCommands.Install:
                        if (!(item.InstalationState.Value.Equals(InstallationStates.Free)))
                        {
                            return false;
                        }
                        InstallationPackageData data = null;
                        // Non-server rows never set data, so the null check below rejects them.
                        if (item.CSObjectType == CSObjectTypes.Server)
                        {
                            // An architecture of 32 selects Recording32 and 64 selects
                            // Recording64; a missing or other value fails.
                            if ((item.ProductArchitecture.HasValue) && (32 == item.ProductArchitecture.Value))//x86 CS
                            {
                                if (!_installationPackageDatas.TryGetValue(InstallationPackages.Recording32, out data))
                                {
                                    return false;
                                }
                            }
                            else
                                if ((item.ProductArchitecture.HasValue) && (64 == item.ProductArchitecture.Value))// CS x64
                                {
                                    if (!_installationPackageDatas.TryGetValue(InstallationPackages.Recording64, out data))
                                    {
                                        return false;
                                    }
                            }
                             else
                            {
                                return false;
                            }
                        }
                        // Also rejects the case where TryGetValue found the key but its stored
                        // value is null.
                        if (data == null) return false;

                            if (string.IsNullOrWhiteSpace(data.Path))
                            {
                                return false;
                            }
                            Version dataVersion;
                            // An empty or malformed version string makes Version.TryParse fail, so
                            // the row is rejected.
                            if (!Version.TryParse(data.Version, out dataVersion))
                            {
                                return false;
                            }
                            // Example: installed 2.1 with package 2.3 passes; package 2.1 or 2.0
                            // fails, because the package must be strictly newer.
                            if (item.ProductVersion >= dataVersion)
                            {
                                return false;
                            }
                        break;

                    // Reinstall also accepts ProblemApplied, but otherwise repeats the Install
                    // checks, including the strictly newer version.
                    case InstallationTaskCommands.Reinstall:
                        if (!(item.InstalationState.Value.Equals(InstallationStates.Free)) && !(item.InstalationState.Value.Equals(InstallationStates.ProblemApplied)))
                        {
                            return false;
                        }
                        InstallationPackageData data1 = null;
                        if (item.CSObjectType == CSObjectTypes.Server)
                        {
                            if ((item.ProductArchitecture.HasValue) && (32 == item.ProductArchitecture.Value))//x86 CS
                            {
                                if (!_installationPackageDatas.TryGetValue(InstallationPackages.Recording32, out data1))
                                {
                                    return false;
                                }
                            }
                            else
                                if ((item.ProductArchitecture.HasValue) && (64 == item.ProductArchitecture.Value))// CS x64
                                {
                                    if (!_installationPackageDatas.TryGetValue(InstallationPackages.Recording64, out data1))
                                    {
                                        return false;
                                    }
                                }
                            else
                            {
                                return false;
                            }
                        }
                        if (data1 == null) return false;

                            if (string.IsNullOrWhiteSpace(data1.Path))
                            {
                                return false;
                            }
                            Version dataVersion1;
                            if (!Version.TryParse(data1.Version, out dataVersion1))
                            {
                                return false;
                            }
                            if (item.ProductVersion >= dataVersion1)
                            {
                                return false;
                            }
                        break;
                }  
		    }

		    // Reached when every selected row passed; with a current row but an empty selection
		    // this is also true.
		    return true;
		}

		/// <summary>
		/// Unlike the check, this skips failing rows instead of stopping, so each row that
		/// qualifies still gets its request.
		/// </summary>
		private void ExecuteCommand(InstallationTaskCommands parameter)
		{
            var items = GetSelectedItems();
            foreach (var item in items)
		    {
                // Rows without an architecture are skipped for every command, Break included.
                if (!item.ProductArchitecture.HasValue)
                {
                    continue;
                }
                switch (parameter)
                {
                    case InstallationTaskCommands.Install:
                    case InstallationTaskCommands.Reinstall:
                        InstallationPackageData data = null;
                        if (item.CSObjectType == CSObjectTypes.Server)
                        {
                            if ((item.ProductArchitecture.HasValue) && (32 == item.ProductArchitecture.Value))//x86 CS
                            {
                                if (!_installationPackageDatas.TryGetValue(InstallationPackages.Recording32, out data))
                                {
                                    continue;
                                }
                            }
                            else
                                if ((item.ProductArchitecture.HasValue) && (64 == item.ProductArchitecture.Value))// CS x64
                                {
                                    if (!_installationPackageDatas.TryGetValue(InstallationPackages.Recording64, out data))
                                    {
                                        continue;
                                    }
                                }
                            else
                            {
                                continue;
                            }
                        }
                        // A missing package, a null value or a blank path skips the row;
                        // non-server rows end here because data stays null.
                        if (data == null || string.IsNullOrWhiteSpace(data.Path))
                            {
                                continue;
                            }
                            Version dataVersion;
                            if (!Version.TryParse(data.Version, out dataVersion))
                            {
                                continue;
                            }
                            if (item.ProductVersion >= dataVersion)
                            {
                                continue;
                            }
                        // The request carries the row's architecture and the package version
                        // parsed above as the target.
                        var request = new InstallationTaskRequest { ObjectId = item.Id, Command = parameter, TargetArhitecture = item.ProductArchitecture.Value, TargetVersion = dataVersion };
                        Globals.CurrentSession.DataManager.Do(x => x.ManageInstallationTask(request));
                        break;

                    // Break sends only the object id and command, with no package or version
                    // checks.
                    case InstallationTaskCommands.Break:
                        var request1 = new InstallationTaskRequest { ObjectId = item.Id, Command = parameter };
                        Globals.CurrentSession.DataManager.Do(x => x.ManageInstallationTask(request1));
                        break;
                }  
		    }
		    // Runs once after all requests, not once per row.
		    RefreshData(false);
		}
        #endregion

        /// <summary>
        /// Refreshes the data.
        /// </summary>
        /// <param name="clean">if set to <c>true</c> [clean].</param>
        public void RefreshData(bool clean)
        {
            // Any exception thrown during the refresh is caught, so the rows stay as they were
            // when it was thrown.
            try
            {
                // Reads server and repository entities; only the server map is used below.
                EntitySet entitySet = Globals.CurrentSession.DataReader.GetData(new List<CentralServer.CSObjectTypes>
					{
						CSObjectTypes.Server,
						CSObjectTypes.Repository
					});
                // A null entity set returns before the packages are stored or the rows are
                // touched.
                if (entitySet == null)
                {
                    return;
                }

                // The package dictionary is replaced before the rows are built, so both the
                // commands and item.Update see the same data.
                _installationPackageDatas = Globals.CurrentSession.DataManager.Do(x => x.GetInstallationPackages());

                var servers = entitySet.GetEntityMap<Server>();

                var installationStatus = Globals.CurrentSession.DataManager.Do(x => x.GetInstallationStatus());

                UpgradeTaskGridItem item;
                Server server;

                // List change events are suspended while the rows are cleared, added and updated,
                // so bound views are not notified for each single change.
                using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Items))
                {
                    if (clean)
                    {
                        Items.Clear();
                    }
                    // With clean set, a null status leaves the grid empty; without it, the old
                    // rows remain.
                    if (installationStatus == null)
                    {
                        return;
                    }
                    foreach (var serverStatus in installationStatus.ServerStatuses)
                    {
                        // Rows are matched by Server type and object id, so existing rows keep
                        // their identity; rows whose servers no longer appear in the status are
                        // not removed unless clean was set.
                        item = Items.FirstOrDefault(x => x.CSObjectType == CSObjectTypes.Server && x.Id == serverStatus.ObjectId);
                        if (item == null)
                        {
                            item = new UpgradeTaskGridItem(CSObjectTypes.Server, serverStatus.ObjectId);
                            Items.Add(item);
                        }
                        // A status whose server is missing from the entity map leaves server null,
                        // and the row is still updated with that null.
                        servers.TryGetValue(serverStatus.ObjectId, out server);
                        item.Update(serverStatus, server, _installationPackageDatas);
                        }	
                }
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        /// Called when [refreshed].
        /// </summary>
        protected override void OnRefreshed()
        {
            // Resets the bindings of ItemsSource so that bound controls reread the rows changed
            // while events were suspended.
            ItemsSource.ResetBindings(false);
        }
	}
}
