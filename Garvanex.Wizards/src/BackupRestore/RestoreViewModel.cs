/*
 * Runs the restore page of the backup and restore wizard. The user picks a restore point either
 * from a folder listing or from a single file, and RestorePointSelectionKind decides which of the
 * two RestorePoint returns. LoadOptions sets the group checkboxes from that point. StartRestore
 * then runs RestoreInternal on a worker task, which makes a safety backup, stops the services,
 * restores and restarts them. Backup and restore progress share one Percent scale posted to the UI
 * context, and ProcessTask moves the parent wizard forward, back, or into the failure flow.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Wizards.Infrastructure.Tools;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.BackupRestore
{
    public class RestoreViewModel : ChangeableViewModel, IRestoreEventHandler, IBackupEventHandler
    {
        /// <summary>
        /// Rows for folder selection, and the binding list behind RestorePointsViewModel;
        /// ReadFolder replaces its contents.
        /// </summary>
        private readonly UiBindingList<RestorePointGridItem> _restorePoints = new UiBindingList<RestorePointGridItem>();
        /// <summary>
        /// Restore point read through the file dialog; used only when the selection kind is File.
        /// </summary>
        private RestorePointGridItem _restorePoint;
        private readonly BackupRestoreViewModel _parent;
        private bool _allowChangeConfiguration;
        private bool _allowChangeEvents;
        private bool _allowChangeAudit;
        private bool _includeConfiguration;
        private bool _includeEvents;
        private bool _includeAudit;
        /// <summary>
        /// Set by the first LoadRestorePoints call, so later calls skip the reload unless forced.
        /// </summary>
        private bool _isLoaded;

        private RestorePointSelectionKind _restorePointSelectionKind = RestorePointSelectionKind.Folder;
        /// <summary>
        /// Non-null only from StartRestore until ProcessTask ends; the progress callbacks and
        /// Cancel check it for null.
        /// </summary>
        private CancellationTokenSource _tokenSource;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public RestoreViewModel(BackupRestoreViewModel parent)
        {
            _parent = parent;

            RegisterProperty<RestoreViewModel, string>(x => x.Filename);
            RegisterProperty<RestoreViewModel, string>(x => x.FolderName);
            RegisterProperty<RestoreViewModel, string>(x => x.Description);

            // The context is captured here, so the view model must be built on the UI thread for
            // the later Send and Post calls to reach that thread.
            SynchronizationContext = SynchronizationContext.Current;

            var commandSelectFile = new HardCommand(ExecuteSelectFileCommand, CanExecuteSelectFileCommand);
            SelectFileCommand = commandSelectFile;
            RegisterCommand(commandSelectFile);

            var commandSelectFolder = new HardCommand(ExecuteSelectFolderCommand, CanExecuteSelectFolderCommand);
            SelectFolderCommand = commandSelectFolder;
            RegisterCommand(commandSelectFolder);

            RestorePointsViewModel = new RestorePointsViewModel(_restorePoints);
            // Moving to another grid row changes RestorePoint, so state is refreshed.
            RestorePointsViewModel.CurrentChanged += (sender, args) => UpdateState();

            // Each state change is passed on so the parent wizard can refresh its own state.
            StateChanged += RestoreViewModel_StateChanged;
        }

        private void RestoreViewModel_StateChanged(object sender, EventArgs e)
        {
            _parent.UpdateState();
        }

        public string FolderName { get; private set; }

        private bool CanExecuteSelectFolderCommand()
        {
            return true;
        }

        /// <summary>
        /// The dialog opens at the current folder; if cancelled, the folder and list stay as they
        /// were, but state is still refreshed.
        /// </summary>
        private void ExecuteSelectFolderCommand()
        {
            var dialog = new FolderBrowserDialog
            {
                SelectedPath = FolderName
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FolderName = dialog.SelectedPath;
                ReadFolder(FolderName);
            }
            UpdateState();
        }

        private void ReadFolder(string folder)
        {
            var result = CentralServer.InformationHelper.GetAvailableBackupFiles(folder);
            // Rows are listed newest first by their converted timestamp.
            _restorePoints.Reset(result.Select(x => new RestorePointGridItem(x)).OrderByDescending(x => x.Timestamp));
        }

        private bool CanExecuteSelectFileCommand()
        {
            return true;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ExecuteSelectFileCommand()
        {
            // The file dialog starts in the server's backup directory and filters on the backup
            // extension.
            var folderName = CentralServer.InformationHelper.GetBackupDirectory();
            var dialog = new OpenFileDialog
            {
                Title = Resources.RestoreViewModel_ExecuteSelectFileCommand_Title,
                InitialDirectory = folderName,
                Filter = String.Format(Resources.Backup_file_format, "lxb"),
                FilterIndex = 1
            };
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Any exception while reading the file shows an error and returns early, so Filename
            // and _restorePoint keep their earlier values.
            try
            {
                var result = CentralServer.InformationHelper.GetBackupResultData(dialog.FileName);
                _restorePoint = new RestorePointGridItem(result);
            }
            catch
            {
                DialogUtils.ShowError(Resources.RestoreViewModel_ExecuteSelectFileCommand_Error_occured_while_reading_file);
                return;
            }

            Filename = dialog.FileName;
            UpdateState();
        }

        public bool AllowChangeConfiguration
        {
            get { return _allowChangeConfiguration; }
            set { SetProperty2(ref _allowChangeConfiguration, value, "AllowChangeConfiguration"); }
        }

        public bool AllowChangeEvents
        {
            get { return _allowChangeEvents; }
            set { SetProperty2(ref _allowChangeEvents, value, "AllowChangeEvents"); }
        }

        public bool AllowChangeAudit
        {
            get { return _allowChangeAudit; }
            set { SetProperty2(ref _allowChangeAudit, value, "AllowChangeAudit"); }
        }

        public bool IncludeConfiguration
        {
            get { return _includeConfiguration; }
            set { SetProperty2(ref _includeConfiguration, value, "IncludeConfiguration"); }
        }

        public bool IncludeEvents
        {
            get { return _includeEvents; }
            set { SetProperty2(ref _includeEvents, value, "IncludeEvents"); }
        }

        public bool IncludeAudit
        {
            get { return _includeAudit; }
            set { SetProperty2(ref _includeAudit, value, "IncludeAudit"); }
        }

        public string Filename { get; private set; }

        public string Description
        {
            get { return RestorePoint.Get(x => x.Description); }
        }

        public ICommand SelectFileCommand { get; private set; }
        public ICommand SelectFolderCommand { get; private set; }

        /// <summary>
        /// Points the folder view at the server's backup directory and lists it, once unless force
        /// is true.
        /// </summary>
        public void LoadRestorePoints(bool force)
        {
            if (_isLoaded && !force) return;
            _isLoaded = true;

            FolderName = CentralServer.InformationHelper.GetBackupDirectory();
            ReadFolder(FolderName);
        }

        /// <summary>
        /// Configuration is included whenever the point has it, and the user can never clear it;
        /// events and audit are included only when present, and only then can the user change them.
        /// </summary>
        public void LoadOptions()
        {
            IncludeConfiguration = RestorePoint.Get(x => x.HasConfiguration);
            AllowChangeConfiguration = false;
            IncludeEvents = RestorePoint.Get(x => x.HasEvents);
            AllowChangeEvents = IncludeEvents;
            IncludeAudit = RestorePoint.Get(x => x.HasAudit);
            AllowChangeAudit = IncludeAudit;
        }

        public RestorePointSelectionKind RestorePointSelectionKind
        {
            get { return _restorePointSelectionKind; }
            set { SetProperty2(ref _restorePointSelectionKind, value, "RestorePointSelectionKind"); }
        }

        /// <summary>
        /// Folder yields the grid's current row, File the item read from a file; any other kind
        /// yields null.
        /// </summary>
        private RestorePointGridItem RestorePoint
        {
            get
            {
                switch (_restorePointSelectionKind)
                {
                    case RestorePointSelectionKind.Folder:
                        return RestorePointsViewModel.Current;
                    case RestorePointSelectionKind.File:
                        return _restorePoint;
                    default:
                        return null;
                }
            }
        }

        public bool IsRestorePointApplicable()
        {
            return RestorePoint.Get(x => x.IsApplicable);
        }

        /// <summary>
        /// Unlike IsRestorePointApplicable, this also requires at least one group to be included.
        /// </summary>
        public bool CanRestore()
        {
            return RestorePoint.Get(x => x.IsApplicable) &&
                   (IncludeConfiguration || IncludeAudit || IncludeEvents);
        }

        /// <summary>
        /// Runs on a worker task, and the order matters: a safety backup of all groups, then a
        /// cancellation check, then stopping the services, then the restore. Services are restarted
        /// once the restore ends, whatever its outcome.
        /// </summary>
        private BackupResultData RestoreInternal(CancellationToken token)
        {
            var folderName = CentralServer.InformationHelper.GetBackupDirectory();
            var filename = String.Format(Resources.Backup_file_name_format,
                                         DateTime.Now,
                                         "lxb");
            var fullFilename = Path.Combine(folderName, filename);
            var description = Resources.RestoreViewModel_AutomatedBackupDescription;
            BackupResultData backupConfigurationResult;
            try
            {
                backupConfigurationResult = CentralServer.InformationHelper.BackupConfiguration(fullFilename, description, CentralServer.BackupFileGroup.All, this);
            }
            catch
            {
                backupConfigurationResult = null;
            }
            if (backupConfigurationResult == null || !backupConfigurationResult.Succeeded)
            {
                var result = DialogResult.Cancel;
                Helpers.Send(SynchronizationContext, () => { result = DialogUtils.ShowQuestion(Resources.RestoreViewModel_RestoreInternal_backupFailed, Resources.RestoreViewModel_RestoreInternal_ContinueQuestion); });
                // Only an explicit No stops the restore; any other answer goes on without the
                // safety backup.
                if (result == DialogResult.No)
                {
                    _tokenSource.Cancel(true);
                }
            }

            // Throwing with the task's own token makes the task end as cancelled rather than
            // faulted.
            token.ThrowIfCancellationRequested();

            var servicesResult = false;
            // Services are stopped synchronously on the UI thread. If stopping fails, those stopped
            // are started again and the token is cancelled, so ProcessTask goes back a page rather
            // than reading the null result.
            Helpers.Send(SynchronizationContext, () => { servicesResult = ServerManager.StopServices(true);  });
            if (!servicesResult)
            {
                _tokenSource.Cancel(true);
                ServerHelpers.TryStartAllServices();
                return null;
            }

            // The chosen groups are combined as flags, for example configuration plus audit gives
            // Configuration | Audit. CanRestore requires at least one, so the value is not left at
            // 0 when the page is used as intended.
            CentralServer.BackupFileGroup backupFileGroup = 0;
            if (IncludeConfiguration)
            {
                backupFileGroup |= CentralServer.BackupFileGroup.Configuration;
            }
            if (IncludeEvents)
            {
                backupFileGroup |= CentralServer.BackupFileGroup.Events;
            }
            if (IncludeAudit)
            {
                backupFileGroup |= CentralServer.BackupFileGroup.Audit;
            }
            try
            {
                return CentralServer.InformationHelper.RestoreConfiguration(RestorePoint.Path, backupFileGroup, this);
            }
            finally
            {
                ServerHelpers.TryStartAllServices();
            }
        }

        /// <summary>
        /// Must be called on the UI thread, because the continuation is scheduled on the context
        /// current here.
        /// </summary>
        public void StartRestore()
        {
            _tokenSource = new CancellationTokenSource();
            var token = _tokenSource.Token;
            // Passing the token means a cancel before the task starts stops it from running at
            // all.
            var task = Task.Factory.StartNew(() => RestoreInternal(token), token);
            task
                .ContinueWith(ProcessTask, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Does nothing when no restore is running; otherwise it asks RestoreInternal and the
        /// progress callbacks to stop.
        /// </summary>
        public void Cancel()
        {
            if (_tokenSource == null) return;
            _tokenSource.Cancel(true);
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ProcessTask(Task<BackupResultData> task)
        {
            try
            {
                // Cancellation is checked before the fault and result checks, so a user No or a
                // service stop failure goes back a page even when the task also ended with an
                // exception or a null result.
                if (_tokenSource.IsCancellationRequested)
                {
                    _parent.ExecutePreviousCommand();
                    UpdateState();
                    return;
                }

                if (task.IsCanceled)
                {
                    _parent.ExecutePreviousCommand();
                    UpdateState();
                    return;
                }

                if (task.IsFaulted)
                {
                    // The code is the HResult of the task's aggregate exception.
                    _parent.ErrorCode = task.Exception != null ? task.Exception.HResult : 0;
                    _parent.Restart(FlowKind.RestoreFailed);
                    return;
                }

                if (!task.IsCompleted) return;
                if (task.Result.Succeeded)
                {
                    _parent.ExecuteNextCommand();
                }
                else
                {
                    // This one error code takes the wizard back a page, like a cancel; every other
                    // failure code goes to the restore failed flow.
                    if (task.Result.Error == unchecked((int)0x80004004))
                    {
                        _parent.ExecutePreviousCommand();
                        UpdateState();
                    }
                    else
                    {
                        _parent.ErrorCode = task.Result.Error;
                        _parent.Restart(FlowKind.RestoreFailed);
                    }
                }
            }
            finally
            {
                // Cleared on every outcome, so a later Cancel or progress callback finds no
                // running restore.
                _tokenSource = null;
            }
        }

        void IRestoreEventHandler.OnRestoreStarted()
        {
            // The restore phase begins at the midpoint of the bar, since the safety backup fills
            // the first half. The worker then pauses for two seconds.
            Helpers.Post(SynchronizationContext, () => { Percent = 50; UpdateState(); });
            Thread.Sleep(2000);
        }

        bool IRestoreEventHandler.OnRestoreProgress(int percent)
        {
            // Returning false asks the restore to stop once cancellation has been requested.
            if (_tokenSource != null && _tokenSource.IsCancellationRequested)
            {
                return false;
            }

            // Restore progress fills the second half, for example 40 gives 50 + 20 = 70; integer
            // division makes 99 give 99, and 100 gives 100.
            Helpers.Post(SynchronizationContext, () => { Percent = 50 + (percent / 2); UpdateState(); });
            return true;
        }

        void IRestoreEventHandler.OnRestoreFinished()
        {
            Helpers.Post(SynchronizationContext, () => { Percent = 100; UpdateState(); });
        }

        void IBackupEventHandler.OnBackupStarted()
        {
            // The worker pauses for two seconds after posting the reset.
            Helpers.Post(SynchronizationContext, () => { Percent = 0; UpdateState(); });
            Thread.Sleep(2000);
        }

        bool IBackupEventHandler.OnBackupProgress(int percent)
        {
            if (_tokenSource != null && _tokenSource.IsCancellationRequested)
            {
                return false;
            }
            // Backup progress fills the first half, for example 60 gives 30; integer division
            // makes 99 give 49.
            Helpers.Post(SynchronizationContext, () => { Percent = (percent / 2); UpdateState(); });
            return true;
        }

        void IBackupEventHandler.OnBackupFinished()
        {
            Helpers.Post(SynchronizationContext, () => { Percent = 50; UpdateState(); });
        }

        /// <summary>
        /// Written only through Post on the UI context, then shown through UpdateState.
        /// </summary>
        public int Percent { get; set; }
        public SynchronizationContext SynchronizationContext { get; set; }
        public RestorePointsViewModel RestorePointsViewModel { get; private set; }
    }
}
