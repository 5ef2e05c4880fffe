/*
 * Imports configuration into the current session from a user-chosen SQLite database or XML file.
 * The SQLite path reads every object type from the file into an entity set and picks a local
 * target server. It then fills a migration manager and shows the visible migrations in a grid;
 * confirming there runs the migration on a background task behind a progress dialog. The XML path
 * passes the file to an import tool, and an event handler reparents each imported device to the
 * session's server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using CentralServer;
using Garvanex.Controls;

using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Migration;
using Garvanex.Migration.SourceDataProviders.Db;
using Garvanex.Migration.Views;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;

using ProgressForm = Garvanex.Views.MarqueeProgressViewModel;

namespace Garvanex.Shell.Helpers
{
    public static class ImportHelpers
    {
        #region Public routines

        /// <summary>
        /// Returns false only when the file dialog is cancelled; once a file is chosen it returns
        /// true, even if the import then stops with a warning.
        /// </summary>
        public static bool ImportFromSqlite()
        {
            var dialog = new OpenFileDialog
            {
                Title = Resources.ConsoleApplication_StartImportConfiguration_Open_db_file,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = Resources.ConsoleApplication_StartImportConfiguration_Db_FileFilter,
                FilterIndex = 1
            };
            if (dialog.ShowDialog() != DialogResult.OK)
                return false;
            ImportFromSqlite(dialog.FileName);
            return true;
        }

        #endregion

        #region Private routines

        private static void ImportFromSqlite(string filename)
        {
            var context = new ConfigurationMigrationContext(Globals.CurrentSession.DataReader.CopyCache());
            var provider = new StandaloneConfigurationDataProvider(context);
            var request = new ObjectRequest();
            // Asks for one ObjectVersion per object type known to the context, so the single file
            // read returns data for all of those types.
            request.AddRange(from x in context.CSObjectTypes
                             select new ObjectVersion
                             {
                                 CSObjectType = x
                             });
            ObjectResult result;
            try
            {
                result = AdminSession.GetObjectsFromFile(filename, request);
            }
            catch (CSException ex)
            {
                // Only for this specific error code is the file passed to UpgradeConfigurationDB
                // and then read a second time; an exception from that retry is not caught here.
                // Any other CSException shows a warning and ends the import.
                if (ex.ErrorCode == (unchecked((int)0x8136001B)))
                {
                    InformationHelper.UpgradeConfigurationDB(filename, true);
                    result = AdminSession.GetObjectsFromFile(filename, request);
                }
                else
                {
                    DialogUtils.ShowWarning(Resources.ImportHelpers_ImportFromSqlite_Incorrect_file_specified);
                    return;
                }
            }
            var entitySet = ServerDataExtensions.CreateEntitySet();
            foreach (var csObjectType in context.CSObjectTypes)
            {
                // Each object type's entity map is filled from the one shared result.
                entitySet[csObjectType.GetObjectType()].Update(csObjectType, result);
            }
            var serverMap = entitySet.GetEntityMap<Server>();
            // A file holding two or more servers is rejected; zero or one server passes.
            if (serverMap.Count > 1)
            {
                DialogUtils.ShowWarning(Resources.ImportHelpers_ImportFromSqlite_TooManyServersMessage);
                return;
            }

            var remoteServer = serverMap.Values.SingleOrDefault();
            IResource localServer = null;
            // If exactly one non-failover server exists locally, it becomes the target without
            // asking. Otherwise the user is asked to pick only when the file contains a server. If
            // the file has no server and the local count is not one, localServer is still null
            // when it is used below.
            if (Globals.CurrentSession.DataReader.GetData<Server>().Count(x => !x.Value.IsFailoverNode()) == 1)
                localServer = Globals.CurrentSession.DataReader.GetCachedData<Server>().Single(x => !x.Value.IsFailoverNode()).Value;
            else if (remoteServer != null)
            {
                if (!Utils.SelectServerNoNone(ref localServer))
                {
                    DialogUtils.ShowWarning(Resources.ImportHelpers_Import_cannot_continue);
                    return;
                }
            }
            provider.EntitySet = entitySet;
            provider.TargetServerId = localServer.Get(x => x.Id);
            context.Session = Globals.CurrentSession;
            context.MigrationData = new MigrationData();
            context.IdGenerator = Globals.CurrentSession.IdGenerator;
            context.UpdateObjects = Garvanex.Shell.Views.Common.Utils.UpdateObjects;
            // The provider and context are fully set up before the manager runs Fill,
            // FillServerData and Inititalize in that order.
            context.MigrationManager.Fill(provider);
            context.MigrationManager.FillServerData();
            context.MigrationManager.Inititalize();
            var gridItems = new BindingList<MigrationObjectGridItem>();
            // Only migrations with IsVisible set appear in the grid; hidden ones stay in the
            // migration data held by the context.
            var migrations = context.MigrationData.GetMigrations().Where(x => x.IsVisible);
            foreach (var migration in migrations)
            {
                gridItems.Add(new MigrationObjectGridItem(migration));
            }
            var gridViewModel = new MigrationObjectsGridViewModel(gridItems);
            var viewModel = new MigrationObjectsViewModel(gridViewModel)
            {
                OkDelegate = () => Migrate(context.MigrationManager)
            };

            var view = new MigrationObjectsView { ViewModel = viewModel };
            DialogUtils.ShowDialogView(view, true, FormStartPosition.CenterParent, null, FormWindowState.Maximized);
        }

        private static bool Migrate(MigrationManager manager)
        {
            // Joins the manager's messages one per line into the confirmation text.
            var message = string.Format(
                global::Garvanex.Migration.Properties.Resources.MigrationViewModel_ApplyChanges_Message_Format,
                string.Join(Environment.NewLine, manager.GetMessages()));

            var result = DialogUtils.ShowMessageBox2
                   (
                       global::Garvanex.Migration.Properties.Resources.MigrationViewModel_ApplyChanges_Proceed_Caption,
                       global::Garvanex.Migration.Properties.Resources.MigrationViewModel_ApplyChanges_Proceed_Question,
                       message,
                       MessageBoxButtons.YesNo,
                       MessageBoxIcon.Question);
            // Any answer but Yes cancels, and nothing is migrated.
            if (result != DialogResult.Yes)
                return false;
            var updatingViewModel = new ProgressForm
            {
                Caption = Resources.ImportHelpers_Import,
                MarqueeText = Resources.ImportHelpers_Importing,
                IsCancellable = false,
                CanClose = false
            };
            var marqueeForm = new MarqueeProgressView { ViewModel = updatingViewModel };
            var form = DialogUtils.CreateDialog(marqueeForm, false, FormStartPosition.CenterParent);
            form.MaximizeBox = false;
            // The progress form offers no close, maximize or cancel control, so it stays open
            // until the task continuation closes it.
            form.CloseBox = false;
            var outcome = false;
            // Migrate2 runs on a background task. The continuation runs on the UI synchronization
            // context, closes the progress view, and shows the base exception's message if the
            // task faulted; in that case outcome stays false.
            System.Threading.Tasks.Task.Factory.StartNew(() => outcome = manager.Migrate2()).ContinueWith(x =>
            {
                updatingViewModel.Close(false);
                if (x.IsFaulted)
                    DialogUtils.ShowWarning(x.Exception.GetBaseException().Message);
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            // Blocks modally until the continuation closes the form, so outcome is read only after
            // the task has finished.
            DialogUtils.ShowDialog(form);
            return outcome;
        }

        public static bool ImportFromXml()
        {
            var dialog = new OpenFileDialog
            {
                Title = Resources.ConsoleApplication_StartImportConfiguration_Open_xml_file,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = Resources.ConsoleApplication_StartImportConfiguration_XML_FileFilter,
                FilterIndex = 1
            };
            if (dialog.ShowDialog() != DialogResult.OK)
                return false;
            // Gets the same session, id generator and update callback as the SQLite path, set in
            // the object initializer instead of afterwards.
            var context = new XmlMigrationContext(Globals.CurrentSession.DataReader.CopyCache())
            {
                Session = Globals.CurrentSession,
                MigrationData = new MigrationData(),
                IdGenerator = Globals.CurrentSession.IdGenerator,
                UpdateObjects = Garvanex.Shell.Views.Common.Utils.UpdateObjects
            };
            try
            {
                // The static handler is attached only for this import and detached in finally, so
                // it stays attached neither after a throw nor for later contexts.
                context.InitializingResource += context_InitializingResource;
                Tools.ImportConfgigurationFromXml(dialog.FileName, context);
            }
            finally
            {
                context.InitializingResource -= context_InitializingResource;
            }
            return true;
        }

        private static void context_InitializingResource(object sender, ResourceEventArgs e)
        {
            // Only Device resources are changed. The parent id comes from the sender's session
            // server, so the sender must be a MigrationContext.
            if (e.Resource.Type != ResourceType.Device)
                return;
            var device = (Device)e.Resource;
            device.ParentId = ((MigrationContext)sender).Session.Server.Id;
        }

        #endregion
    }
}
