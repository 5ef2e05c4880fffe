/*
 * Drives the backup page of the backup/restore wizard: it holds the user's choices of file,
 * description and content groups, runs the backup on a background task and moves the parent wizard
 * forward, back or into its failure flow depending on the outcome. Load fills defaults, CanBackup
 * and ConfirmOverwrite gate the start, and StartBackup launches the work. ProcessTask then handles
 * the result on the synchronization context that was current when StartBackup ran. While the task
 * runs, the IBackupEventHandler callbacks post progress to the captured SynchronizationContext,
 * and Cancel signals them through the shared _tokenSource.
 */
using System;
using System.IO;
using System.Threading;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Wizards.Properties;
using CentralServer;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace Garvanex.Wizards.BackupRestore
{
    public class BackupViewModel : ChangeableViewModel, IBackupEventHandler
    {
        private readonly BackupRestoreViewModel _parent;
        /// <summary>
        /// Set when the save dialog returns a file that already exists, so ConfirmOverwrite does
        /// not ask the user a second time about that file.
        /// </summary>
        private bool _ignoreFileExitsts;
        private bool _allowChangeConfiguration;
        private bool _allowChangeEvents;
        private bool _allowChangeAudit;
        private bool _includeConfiguration;
        private bool _includeEvents;
        private bool _includeAudit;
        private string _filename;
        private string _description;
        private bool _isLoaded;
        private CancellationTokenSource _tokenSource;

        public BackupViewModel(BackupRestoreViewModel parent)
        {
            _parent = parent;
            // Captured at construction so background callbacks can post Percent updates back to
            // the creating thread; build this object on the UI thread.
            SynchronizationContext = SynchronizationContext.Current;
            var selectFileCommand = new HardCommand(ExecuteSelectFileCommand, CanExecuteSelectFileCommand);
            SelectFileCommand = selectFileCommand;
            RegisterCommand(selectFileCommand);
            StateChanged += BackupViewModel_StateChanged;
        }

        private void BackupViewModel_StateChanged(object sender, EventArgs e)
        {
            _parent.UpdateState();
        }

        private bool CanExecuteSelectFileCommand()
        {
            return true;
        }

        /// <summary>
        /// Seeds the dialog from the current Filename; if Filename cannot be split into directory
        /// and name, it falls back to the default backup directory and a timestamped default name.
        /// </summary>
        private void ExecuteSelectFileCommand()
        {
            string directory;
            string file;
            try
            {
                directory = Path.GetDirectoryName(Filename);
                file = Path.GetFileName(Filename);
            }
            catch
            {
                directory = InformationHelper.GetBackupDirectory();
                file = string.Format(Resources.Backup_file_name_format, DateTime.Now, "lxb");
            }

            var dialog = new SaveFileDialog
            {
                Title = Resources.BackupViewModel_ExecuteSelectFileCommand_Title,
                InitialDirectory = directory,
                Filter = string.Format(Resources.Backup_file_format, "lxb"),
                FilterIndex = 1,
                FileName = file
            };

            if (dialog.ShowDialog() != DialogResult.OK) return;

            Filename = dialog.FileName;
            _ignoreFileExitsts = File.Exists(this.Filename);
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

        public string Filename
        {
            get { return _filename; }

            set { SetProperty2(ref _filename, value, "Filename"); }
        }

        public string Description
        {
            get { return _description; }

            set { SetProperty2(ref _description, value, "Description"); }
        }

        public int ErrorCode { get; set; }

        public ICommand SelectFileCommand { get; private set; }

        /// <summary>
        /// Runs once unless force is true, so returning to the page keeps the user's edits.
        /// Configuration is always included and cannot be unticked, while events and audit are
        /// included but optional.
        /// </summary>
        public void Load(bool force)
        {
            if (_isLoaded && !force) return;
            _isLoaded = true;

            AllowChangeConfiguration = false;
            AllowChangeEvents = true;
            AllowChangeAudit = true;
            IncludeConfiguration = true;
            IncludeEvents = true;
            IncludeAudit = true;

            var directory = InformationHelper.GetBackupDirectory();
            var file = string.Format(Resources.Backup_file_name_format, DateTime.Now, "lxb");
            // The default path is the backup directory joined with a name formatted from the
            // current time and the "lxb" extension.
            Filename = Path.Combine(directory, file);
        }

        /// <summary>
        /// Both the directory and file parts must be non-blank: "backup.lxb" alone has an empty
        /// directory and gives false. A path that makes the Path methods throw also gives false
        /// instead of an exception.
        /// </summary>
        public bool CanBackup()
        {
            try
            {
                return !string.IsNullOrWhiteSpace(Path.GetDirectoryName(Filename))
                    && !string.IsNullOrWhiteSpace(Path.GetFileName(Filename));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true without asking when the dialog already handled an existing file or when
        /// nothing is at Filename; otherwise only a Yes answer allows the overwrite.
        /// </summary>
        public bool ConfirmOverwrite()
        {
            if (_ignoreFileExitsts) return true;
            if (!File.Exists(Filename)) return true;

            if (DialogUtils.ShowConfirmation(
                Resources.BackupViewModel_ConfirmOverwrite_Question,
                string.Format(Resources.BackupViewModel_ConfirmOverwrite_Info, Path.GetFileName(Filename)),
                Resources.BackupViewModel_ConfirmOverwrite_Caption,
                MessageBoxIcon.Exclamation,
                null) == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Call on the UI thread: TaskScheduler.FromCurrentSynchronizationContext throws when there
        /// is no current context.
        /// </summary>
        public void StartBackup()
        {
            // The ticked boxes are OR-ed into flags, for example all three give Configuration |
            // Events | Audits. If none are ticked, None is passed through as it is.
            BackupFileGroup fileGroups = BackupFileGroup.None;
            if (IncludeConfiguration) fileGroups |= BackupFileGroup.Configuration;
            if (IncludeEvents) fileGroups |= BackupFileGroup.Events;
            if (IncludeAudit) fileGroups |= BackupFileGroup.Audits;
            _tokenSource = new CancellationTokenSource();
            var cancellationToken = _tokenSource.Token;
            // The token only stops the task if Cancel is called before it starts. After that,
            // cancellation reaches the work through OnBackupProgress returning false.
            var task = Task<BackupResultData>.Factory.StartNew(() => InformationHelper.BackupConfiguration(Filename, Description, fileGroups, this), cancellationToken);
            // CancellationToken.None makes the continuation run for every outcome, so ProcessTask
            // always sees the result and clears _tokenSource.
            task.ContinueWith(ProcessTask, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
        }

        public void Cancel()
        {
            // Does nothing when no backup is running, because ProcessTask sets _tokenSource to
            // null once a run ends.
            if (_tokenSource != null) _tokenSource.Cancel(true);
        }

        /// <summary>
        /// The order of checks matters: a user cancellation is handled first, even if the task went
        /// on to fault or complete, and sends the wizard back a page. A fault stores the
        /// exception's HResult and restarts in the BackupFailed flow.
        /// </summary>
        private void ProcessTask(Task<BackupResultData> task)
        {
            try
            {
                if (_tokenSource.IsCancellationRequested)
                {
                    _parent.ExecutePreviousCommand();
                    UpdateState();
                }
                else if (task.IsCanceled)
                {
                    _parent.ExecutePreviousCommand();
                    UpdateState();
                }
                else if (task.IsFaulted)
                {
                    var error = task.Exception != null ? task.Exception.HResult : 0;
                    _parent.ErrorCode = error;
                    _parent.Restart(FlowKind.BackupFailed);
                }
                else if (task.IsCompleted)
                {
                    if (task.Result.Succeeded)
                    {
                        _parent.ErrorCode = 0;
                        _parent.ExecuteNextCommand();
                    }
                    else
                    {
                        // This specific error code is handled like a cancellation instead of being
                        // reported as a failure.
                        if (task.Result.Error == -2147467260)
                        {
                            // Вернулись назад
                            _parent.ExecutePreviousCommand();
                            UpdateState();
                        }
                        else
                        {
                            _parent.ErrorCode = task.Result.Error;
                            _parent.Restart(FlowKind.BackupFailed);
                        }
                    }
                }
            }
            finally
            {
                // Clearing the source lets the next StartBackup create a fresh one, and it turns
                // Cancel and the progress check into no-ops between runs.
                _tokenSource = null;
            }
        }

        /// <summary>
        /// Resets the bar to 0 on the UI thread before the pause, so the bar visibly starts empty.
        /// </summary>
        void IBackupEventHandler.OnBackupStarted()
        {
            Garvanex.Infrastructure.Bindings.Helpers.Post(SynchronizationContext, () =>
            {
                Percent = 0;
                UpdateState();
            });
            Thread.Sleep(2 * 1000); // Чтобы пользователь успел увидеть, как закрашивается ProgressBar
        }

        bool IBackupEventHandler.OnBackupProgress(int percent)
        {
            // Returns false once Cancel has been requested, and it then posts no further progress.
            if ((_tokenSource != null) && _tokenSource.IsCancellationRequested) return false;

            Garvanex.Infrastructure.Bindings.Helpers.Post(SynchronizationContext, () =>
            {
                Percent = percent;
                UpdateState();
            });
            return true;
        }

        void IBackupEventHandler.OnBackupFinished()
        {
            Garvanex.Infrastructure.Bindings.Helpers.Post(SynchronizationContext, () =>
            {
                Percent = 100;
                UpdateState();
            });
        }

        /// <summary>
        /// A plain auto-property: the callbacks set it and then call UpdateState to publish the
        /// change.
        /// </summary>
        public int Percent { get; set; }

        public SynchronizationContext SynchronizationContext { get; set; }
    }
}
