/*
 * Drives a table of access-control audit records. It fetches them through the session's
 * DataManager using one shared filter, turns each into an AuditJournalTableItem, and orders them
 * newest first. Defining a filter hands that same _filter object to the filter editor and then
 * reloads the data, so later loads use whatever criteria it holds. Viewing details opens a dialog
 * for the current row. Exporting only picks a file name and raises ExportToCsv, leaving the
 * writing of the file to its subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

using CentralServer;
using CentralServer.Audit;

using Garvanex.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers
{
    public class AuditJournalUsersTableViewModel : TableViewModel<AuditJournalTableItem>
    {
        public class ExportToCsvEventArgs : EventArgs
        {
            public string Path { get; set; }
        }

        /// <summary>
        /// Cached time of the first audit record, offered as the earliest date in the filter
        /// editor; it stays null while the journal returns no record, so the lookup is repeated on
        /// each filter edit until one exists.
        /// </summary>
        private DateTime? _firstDateTime;

        /// <summary>
        /// Shared by GetData and the filter editor; it starts restricted to the AccessControl class
        /// and to at most 10000 records per load.
        /// </summary>
        private readonly AuditJournalFilter _filter = new AuditJournalFilter
        {
            Classes = {EventClass.AccessControl},
            Limit = 10000,
        };

        private bool _isLimitExceeded;

        public AuditJournalUsersTableViewModel()
        {
            UpdateFilters();
            // The filter action passes null as its can-execute check, while View is enabled only
            // when there is a current row.
            Actions.Add(new UserAction(ExecuteDefineFilterCommand, null, Resources.AuditJournalTableViewModel_Action_DefineFilter) { ActionType = UserActionType.Other });
            Actions.Add(new UserAction(ExecuteShowDetailsCommand, CanExecuteShowDetailsCommand, Resources.AuditJournalTableViewModel_Action_View) { ActionType = UserActionType.Other,Tag = "View"});
            Actions.Add(new UserAction(ExecuteExportToCsvCommand, CanExecuteExportToCsvCommand, Resources.AuditJournal_Export_to_CSV) { ActionType = UserActionType.Other, Tag = "Export"});
        }

        private bool CanExecuteShowDetailsCommand()
        {
            return (Current != null);
        }

        private void ExecuteShowDetailsCommand()
        {
            var viewModel = new AuditEntryDetailViewModel{AuditJournalTableItem = Current};
            var dialogViewModel = new AuditEntryDetailDialogViewModel(viewModel);
            DialogUtils.ShowDialogView(new AuditEntryDetailView { ViewModel = dialogViewModel });
        }

        private async void ExecuteDefineFilterCommand()
        {
            if (!_firstDateTime.HasValue)
                _firstDateTime = GetFirstRecordTime();

            // Falls back to the current time when no first record is known, and reloads the data
            // only when the editor returns true.
            var result = Utils.EditAuditFilter(_filter, _firstDateTime ?? DateTime.Now);
            if (result)
                await RefreshDataAsync();
        }

        protected override IList<AuditJournalTableItem> GetData()
        {
            var result = new List<AuditJournalTableItem>();
            // The out parameter overwrites _isLimitExceeded on every load with the flag reported
            // for this query.
            var records = Globals.CurrentSession.DataManager.GetAuditRecords(_filter, out _isLimitExceeded);
            Globals.CurrentSession.DataReader.Refresh<Resource>();
            if (Globals.CurrentSession.IsOrganizationMode)
            {
                // Примечание.
                // Для журнала аудита категория пользователей это категория "Устройства/Рабочие станции(Local)",
                // которые не принадлежат к той или иной организации.
                // Тем не менее, на рабочей станции, запущенной в организации, есть пользователи, запись о которых
                // не является "системной", то есть журнал не пуст.
                // При регистрации под Local эти записи не отображаем.
                var users = Globals.CurrentSession.DataReader.GetData<User>();

                // Keeps only records whose ObjectId is a key in the session's User data before
                // ordering newest first, so a record about any other object is dropped.
                result.AddRange(records
                                    .Where(x => users.ContainsKey(x.ObjectId))
                                    .Select(x => new AuditJournalTableItem(x))
                                    .OrderByDescending(x => x.DateTime));
            }
            else
            {
                result.AddRange(records
                                    .Select(x => new AuditJournalTableItem(x))
                                    .OrderByDescending(x => x.DateTime));
            }
            return result;
        }

        private DateTime? GetFirstRecordTime()
        {
            // A separate filter with no class restriction and a Limit of 1, so the time comes from
            // the single record the journal returns across all classes, or null when it returns
            // none.
            var filter = new AuditJournalFilter { Limit = 1 };
            bool hasLimit;
            var records = Globals.CurrentSession.DataManager.GetAuditRecords(filter, out hasLimit);
            var firstRecord = records.FirstOrDefault();
            if (firstRecord != null)
                return firstRecord.Time;
            return null;
        }

        #region .  Экспорт таблицы в СSV  .

        public event EventHandler<ExportToCsvEventArgs> ExportToCsv;

        private bool CanExecuteExportToCsvCommand()
        {
            return true;
        }

        private void ExecuteExportToCsvCommand()
        {
            string fileName = null;
            if (SelectSaveAsCsvFilename(ref fileName))
            {
                var eventArgs = new ExportToCsvEventArgs { Path = fileName };
                OnExportToCsv(eventArgs);
            }
        }

        protected virtual void OnExportToCsv(ExportToCsvEventArgs eventArgs)
        {
            // Copying the delegate to a local stops a subscriber removed between the null check
            // and the call from causing a NullReferenceException.
            var handler = ExportToCsv;
            if (handler != null)
                handler(this, eventArgs);
        }

        /// <summary>
        /// Returns false and leaves fileName unchanged unless the dialog ends with OK; on OK the
        /// chosen path is written back through the ref parameter.
        /// </summary>
        private static bool SelectSaveAsCsvFilename(ref string fileName)
        {
            var saveFileDialog = new SaveFileDialog
            {
                Filter = Resources.Csv_Filename_Filter,
                Title = Resources.Csv_Filename_SaveAs,
            };

            var result = saveFileDialog.ShowDialog();
            if (result != DialogResult.OK)
                return false;

            fileName = saveFileDialog.FileName;
            return true;
        }

        #endregion

    }
}
