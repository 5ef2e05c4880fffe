/*
 * Backs the audit journal table for server events. It loads audit records through the session's
 * DataManager using one shared filter and sorts them newest first. It also offers actions to edit
 * that filter, view the selected entry and export to CSV. Editing the filter and then refreshing
 * reruns GetData with the same filter instance. CSV export only asks for a file name and raises
 * ExportToCsv, leaving the writing of the file to whatever subscribes.
 */
namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalServers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using CentralServer.Audit;

    using Garvanex.Data.AuditRecords;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.TableViews.Audit.AuditJournalServers;

    public class AuditJournalServersTableViewModel : TableViewModel<AuditJournalTableItem>
    {
        #region  Private Members

        /// <summary>
        /// Shared by every GetData call; it restricts results to operator, configuration and system
        /// event classes and asks for at most 10000 records.
        /// </summary>
        readonly AuditJournalFilter _filter = new AuditJournalFilter
        {
            
            Classes =
                {
                    EventClass.OperatorActions,
                    EventClass.ConfigurationActions,
                    EventClass.SystemEvents
                },
            Limit = 10000
        };

        /// <summary>
        /// Cached time of the first audit record, fetched only when the filter editor is opened; it
        /// stays null if no record was returned, and is then fetched again next time.
        /// </summary>
        DateTime? _firstDateTime;

        /// <summary>
        /// Set from the out parameter of GetAuditRecords on each GetData call.
        /// </summary>
        private bool _isLimitExceeded;

        #endregion

        #region  Constructors and Destructors

        public AuditJournalServersTableViewModel()
        {
            UpdateFilters();

            Actions.Add(
                new UserAction(
                    ExecuteDefineFilterCommand,
                    null,
                    Resources.AuditJournalTableViewModel_Action_DefineFilter) { ActionType = UserActionType.Other });
            Actions.Add(
                new UserAction(
                    ExecuteShowDetailsCommand,
                    CanExecuteShowDetailsCommand,
                    Resources.AuditJournalTableViewModel_Action_View) { ActionType = UserActionType.Other, Tag = "View" });

            Actions.Add(
                new UserAction(
                    ExecuteExportToCsvCommand,
                    CanExecuteExportToCsvCommand,
                    Resources.AuditJournal_Export_to_CSV) { ActionType = UserActionType.Other, Tag = "Export" });
            
        }

        #endregion

        #region  Public Events

        public event EventHandler<ExportToCsvEventArgs> ExportToCsv;

        #endregion

        #region  Methods

        private bool CanExecuteExportToCsvCommand()
        {
            return true;
        }

        private void ExecuteExportToCsvCommand()
        {
            string newfilename = null;
            // Cancelling the dialog leaves the name null and raises no event.
            if (SelectSaveAsCsvFilename(ref newfilename))
            {
                ExportToCsvEventArgs e = new ExportToCsvEventArgs { Path = newfilename };
                this.OnExportToCsv(e);
            }
        }

        private static bool SelectSaveAsCsvFilename(ref string fileName)
        {
            var saveFileDialog = new SaveFileDialog
            {
                Filter = Resources.Csv_Filename_Filter,
                Title = Resources.Csv_Filename_SaveAs
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = saveFileDialog.FileName;

                return true;
            }

            return false;
        }

        private bool CanExecuteShowDetailsCommand()
        {
            return Current != null;
        }

        private void ExecuteShowDetailsCommand()
        {
            var viewModel = new AuditEntryDetailViewModel { AuditJournalTableItem = Current };
            var dlgViewModel = new AuditEntryDetailDialogViewModel(viewModel);
            DialogUtils.ShowDialogView(
                new AuditEntryDetailView { ViewModel = dlgViewModel });
        }

        /// <summary>
        /// Opens the filter editor with the cached first-record time, or the current time if no
        /// record exists. The table reloads only when the editor returns Yes.
        /// </summary>
        private async void ExecuteDefineFilterCommand()
        {
            if (_firstDateTime == null)
            {
                _firstDateTime = this.GetFirstRecordTime();
            }

            var result = Common.Utils.EditAuditFilter(
                _filter, _firstDateTime ?? DateTime.Now);
            if (result == ViewDialogResult.Yes)
            {
                await this.RefreshDataAsync();
            }
        }

        protected override IList<AuditJournalTableItem> GetData()
        {
            var serverData = Globals.CurrentSession.DataManager.GetAuditRecords(_filter, out _isLimitExceeded);
            var viewModels = new List<AuditJournalTableItem>();
            // Records are wrapped in table items and ordered by their UI-converted DateTime,
            // newest first; an empty server result gives an empty list.
            viewModels.AddRange(serverData.Select(x => new AuditJournalTableItem(x)).OrderByDescending(x => x.DateTime));
            return viewModels;
        }

        private DateTime? GetFirstRecordTime()
        {
            // This probe sets only Limit = 1, so it carries no class restriction and returns at
            // most one record; its limit flag is discarded.
            var filter = new AuditJournalFilter { Limit = 1 };
            bool unused;
            var result = Globals.CurrentSession.DataManager.GetAuditRecords(filter, out unused);
            var record = result.FirstOrDefault();
            if (record != null)
            {
                return record.Time;
            }

            return null;
        }

        protected virtual void OnExportToCsv(ExportToCsvEventArgs eventArgs)
        {
            // Copying the handler first means that a subscriber removed between the null check and
            // the call cannot cause a null reference.
            var handler = this.ExportToCsv;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion

        /// <summary>
        /// Carries the path the user chose in the save dialog to ExportToCsv subscribers.
        /// </summary>
        public class ExportToCsvEventArgs : EventArgs
        {
            public string Path { get; set; }
        }
    }
}
