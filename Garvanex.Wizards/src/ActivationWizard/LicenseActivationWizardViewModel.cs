/*
 * A view model for a license wizard that steps a user through activating, upgrading, deactivating
 * or removing a server license, either online or from files. Commands move StepKind and Step
 * through the wizard's screens. Each operation then runs a LicenseActivationService call on a
 * background task and applies the result on the UI thread. Every such operation first saves the
 * current step in _stepInfo and creates _tokenSource. ProcessLicense handles a success or a fault,
 * and FinalizeTask then clears the task state and restores the saved step if the work was
 * cancelled. Initialize sets the starting screen from the server's current license and the product
 * vendor.
 */
namespace Garvanex.Wizards.ActivationWizard
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using CentralServer;
    using Garvanex.Controls;
    using Garvanex.Infrastructure;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Validation;
    using Wizards.Infrastructure.Tools;

    public class LicenseActivationWizardViewModel : DialogViewModel
    {
        /// <summary>
        /// The license currently shown, as set by SetLicense. Initialize keeps the old value when
        /// the server returns null or throws.
        /// </summary>
        private License _license;
        private readonly LicenseActivationService _licenseActivationService;
        private ActivationType _activationType;
        /// <summary>
        /// The running chain of background work and continuations. The file-selection and
        /// system-file commands stay disabled until it completes, and FinalizeTask sets it back to
        /// null.
        /// </summary>
        private Task _activeTask;
        /// <summary>
        /// Set by ActivateOnline before validation and cleared by Initialize, so the license key
        /// rule only reports errors after an activation attempt.
        /// </summary>
        private bool _isActivationTried;
        private string _licenseKey;
        /// <summary>
        /// Non-null only while an operation is pending. Cancel uses it to abort the UI
        /// continuation, and CanExecuteActivateCommand blocks online activation while it exists.
        /// </summary>
        private CancellationTokenSource _tokenSource;

        /// <summary>
        /// The Step and StepKind saved just before an operation advances the wizard, so
        /// FinalizeTask can return to them on cancellation.
        /// </summary>
        private StepInfo _stepInfo;
	

        /// <summary>
        /// Wires each command to its execute and can-execute methods and registers the properties
        /// the view binds to. It also creates the service and request form, reads the product type
        /// and vendor, and then calls Initialize to choose the first screen.
        /// </summary>
        public LicenseActivationWizardViewModel()
        {
            NextCommand = new HardCommand(ExecuteNextCommand, CanExecuteNextCommand);
            RegisterCommand(NextCommand);

            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            RegisterCommand(CancelCommand);

            ExitCommand = new HardCommand(ExecuteExitCommand);
            RegisterCommand(ExitCommand);

            ActivateCommand = new HardCommand(ExecuteActivateCommand, CanExecuteActivateCommand);
            RegisterCommand(ActivateCommand);

            GenerateSystemActivationFileCommand = new HardCommand(
                ExecuteGenerateSystemActivationFileCommand, 
                CanExecuteGenerateSystemActivationFileCommand);
            RegisterCommand(GenerateSystemActivationFileCommand);

            SelectLicenseFileCommand = new HardCommand(
                ExecuteSelectLicenseFileCommand,
                CanExecuteSelectLicenseFileCommand);
            RegisterCommand(SelectLicenseFileCommand);

            
            StartQuickSetupWizard = new HardCommand(
                ExecuteStartQuickSetupWizard,
                CanExecuteStartQuickSetupWizard);
            RegisterCommand(StartQuickSetupWizard);

            RegisterProperty((LicenseActivationWizardViewModel x) => x.StepKind);
            RegisterProperty((LicenseActivationWizardViewModel x) => x.FailureReason);
            RegisterProperty((LicenseActivationWizardViewModel x) => x.Edition);
            RegisterProperty((LicenseActivationWizardViewModel x) => x.LicenseDetails);
            RegisterProperty((LicenseActivationWizardViewModel x) => x.LicenseFilePath);
            RegisterProperty((LicenseActivationWizardViewModel x) => x.Step);
            RegisterProperty((LicenseActivationWizardViewModel x) => x.ProductType);

            _licenseActivationService = new LicenseActivationService();

            // The rule fails only on the ActivateOnlineEdit step, after an activation attempt, for
            // a key that is neither blank nor a GUID. For example, "abc" fails there once Activate
            // has been pressed, while a blank key passes and is blocked by
            // CanExecuteActivateCommand instead.
            AddValidationRule(() => LicenseKey, () => this, 
                (LicenseActivationWizardViewModel x) => 
                x.StepKind != ActivationWizardStepViewKind.ActivateOnlineEdit ||
                !_isActivationTried || 
                string.IsNullOrWhiteSpace(x.LicenseKey) || 
                ValidationHelpers.IsGuid(x.LicenseKey), 
                (LicenseActivationWizardViewModel x) => Properties.Resources.LicenseActivationWizardViewModel_ValidationRule_Message);

            RequestFormViewModel = new RequestFormViewModel();

            // Edits to the request form must refresh command state, because
            // CanExecuteActivateCommand depends on RequestFormViewModel.Validate for
            // RequestFreeFulllHd.
            RequestFormViewModel.PropertyChanged += RequestFormViewModel_PropertyChanged;

            ProductType = InformationHelper.GetServerProductType();
            ProductVendor = (Vendors)InformationHelper.GetServerProductVendor();

            // Called last, because Initialize reads ProductVendor and uses the service-independent
            // license lookup to pick the first step.
            Initialize();
        }

        public bool IsStartQuickSetupWizardVisible { get; set; }

        private void RequestFormViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateState();
        }

        /// <summary>
        /// A 1-based screen counter. Initialize resets it to 1, and each AdvanceStep adds one.
        /// </summary>
        public int Step { get; private set; }
        public ActivationWizardStepViewKind StepKind { get; private set; }

        public ActivationType ActivationType
        {
            get { return _activationType; }
            set { SetProperty2(ref _activationType, value, "ActivationType"); }
        }

        public string LicenseKey
        {
            get { return _licenseKey; }
            set { SetProperty2(ref _licenseKey, value, "LicenseKey"); }
        }

        public string Edition { get; private set; }
        public string LicenseDetails { get; private set; }

        public ICommand NextCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        public ICommand ExitCommand { get; private set; }
        public ICommand ActivateCommand { get; private set; }
        public ICommand GenerateSystemActivationFileCommand { get; private set; }
        public ICommand SelectLicenseFileCommand { get; private set; }
        public ICommand StartQuickSetupWizard { get; private set; }

        public ProductTypes ProductType { get; private set; }
        internal Vendors ProductVendor { get; private set; }

        public string FailureReason { get; private set; }

        public string LicenseFilePath { get; set; }

        /// <summary>
        /// Starts the console executable found in the same directory as the executing assembly,
        /// passing "/firstrun". Any failure to start it is ignored, and the wizard closes either
        /// way.
        /// </summary>
        private void ExecuteStartQuickSetupWizard()
        {
            try
            {
                var myPath = Assembly.GetExecutingAssembly().Location;
                var exeDirectory = Path.GetDirectoryName(myPath) ?? "";
                var quickSetupWizardPath = Path.Combine(exeDirectory, "CYNOTECConsole.exe");
                ProcessStartInfo processInfo = new ProcessStartInfo(quickSetupWizardPath, "/firstrun");
                Process.Start(processInfo);
            }
            catch (Exception)
            {
            }

            ExitCommand.Execute(null);
        }

        private bool CanExecuteStartQuickSetupWizard()
        {
            return IsStartQuickSetupWizardVisible;
        }

        /// <summary>
        /// Only acts if ServerHelpers.CheckServer succeeds; otherwise only UpdateState runs. The
        /// step is saved but not advanced, so a cancellation restores the same screen.
        /// </summary>
        private void ExecuteGenerateSystemActivationFileCommand()
        {
            if (ServerHelpers.CheckServer())
            {
                MemorizeStepInfo(ref _stepInfo);

                _tokenSource = new CancellationTokenSource();

                // GenerateSystemData runs on the thread pool, and the save dialog runs on the UI
                // context. With OnlyOnRanToCompletion, a fault or a cancel request skips the save,
                // leaving a cancelled continuation, which FinalizeTask then sees.
                _activeTask = Task.Factory.StartNew(() => _licenseActivationService.GenerateSystemData()).ContinueWith(
                    (x) => SaveSystemDataToFile(x.Result), _tokenSource.Token, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext()).ContinueWith(FinalizeTask, TaskScheduler.FromCurrentSynchronizationContext());
            }

            UpdateState();
        }

        /// <summary>
        /// Runs on the UI thread through the continuation's scheduler, so the dialog can be shown.
        /// If the user dismisses the dialog, nothing is written.
        /// </summary>
        private void SaveSystemDataToFile(byte[] data)
        {
            var saveFileDialog = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal), 
                Filter = "Binary data file (*.bin)|*.bin|All Files (*.*)|*.*", 
                FilterIndex = 1, 
                FileName = Properties.Resources.LicenseActivationWizardViewModel_SaveSystemData_DefaultFileName
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllBytes(saveFileDialog.FileName, data);
            }
        }

        /// <summary>
        /// The last link in every operation chain, run on the UI thread. Its task argument is the
        /// ProcessLicense or save continuation, which is cancelled when the token was cancelled
        /// before that continuation ran. In that case Step and StepKind go back to the values saved
        /// before the operation.
        /// </summary>
        private void FinalizeTask(Task task)
        {
            _activeTask = null;
            // ProcessLicense has usually disposed and cleared the source already. The
            // null-conditional covers that case, and this call disposes the source when
            // ProcessLicense was skipped.
            _tokenSource?.Dispose();
            _tokenSource = null;

            if (task.IsCanceled)
            {
                Step = _stepInfo.Step;
                StepKind = _stepInfo.StepKind;
            }

            UpdateState();
        }

        private bool CanExecuteGenerateSystemActivationFileCommand()
        {
            return _activeTask == null || _activeTask.IsCompleted;
        }


        /// <summary>
        /// The chosen file is read and checked with TryReadLicense only to accept or reject the
        /// path. The parsed license is discarded, and ActivateOffline reads the file again when
        /// activation runs.
        /// </summary>
        private void ExecuteSelectLicenseFileCommand()
        {
            var openFileDialog = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = Properties.Resources.LicenseActivationWizardViewModel_ExecuteSelectLicenseFileCommand_Filter,
                FilterIndex = 1
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                License license;
                if (_licenseActivationService.TryReadLicense(File.ReadAllBytes(openFileDialog.FileName), out license))
                {
                    LicenseFilePath = openFileDialog.FileName;
                }
                else
                {
                    DialogUtils.ShowError(Properties.Resources.LicenseActivationWizardViewModel_ExecuteSelectLicenseFile_Error);
                }
            }

            UpdateState();
        }

        private bool CanExecuteSelectLicenseFileCommand()
        {
            return _activeTask == null || _activeTask.IsCompleted;
        }

        /// <summary>
        /// Moves forward from the three step kinds allowed by CanExecuteNextCommand, choosing the
        /// next screen from ActivationType. Any other combination throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void ExecuteNextCommand()
        {
            switch (StepKind)
            {
                case ActivationWizardStepViewKind.StartActivation:
                    switch (ActivationType)
                    {
                        case ActivationType.ActivateOnline:
                            AdvanceStep(ActivationWizardStepViewKind.ActivateOnlineEdit);
                            break;
                        case ActivationType.ActivateOffline:
                            AdvanceStep(ActivationWizardStepViewKind.ActivateOfflineEdit);
                            break;
                        case ActivationType.RequestFreeFulllHd:
                            AdvanceStep(ActivationWizardStepViewKind.RequestFreeFulllHdEdit);
                            break;
                        case ActivationType.RequestEvaluation:
                            AdvanceStep(ActivationWizardStepViewKind.RequestEvaluation);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                case ActivationWizardStepViewKind.ManageLicense:
                    switch (ActivationType)
                    {
                       case ActivationType.UpgradeOnline:
                            AdvanceStep(ActivationWizardStepViewKind.UpgradeOnline);
                            break;
                        case ActivationType.UpgradeOffline:
                            // Offline upgrade shares the offline activation edit screen.
                            // ExecuteActivateCommand later routes UpgradeOffline to
                            // ActivateOffline.
                            AdvanceStep(ActivationWizardStepViewKind.ActivateOfflineEdit);
                            break;
                        case ActivationType.Deactivate:
                            AdvanceStep(ActivationWizardStepViewKind.DeactivateOnline);
                           break;
                        case ActivationType.Remove:
                            AdvanceStep(ActivationWizardStepViewKind.RemoveOffline);
                           break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                   break;
                case ActivationWizardStepViewKind.UpgradeOnline:
                    switch (ActivationType)
                    {
                        case ActivationType.UpgradeOnline:
                            // Reuses the current license's purchase id as the key, so the online
                            // upgrade goes through the same path as a typed key. It assumes
                            // _license is non-null, which holds on this path because ManageLicense
                            // is only reached when a license was found.
                            LicenseKey = _license.PurchaseId.ToString();
                            ActivateOnline();
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                   break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            UpdateState();
        }

        private bool CanExecuteNextCommand()
        {
            return StepKind == ActivationWizardStepViewKind.StartActivation ||
                StepKind == ActivationWizardStepViewKind.ManageLicense ||
                StepKind == ActivationWizardStepViewKind.UpgradeOnline;
        }

        /// <summary>
        /// While an operation is pending, this only requests cancellation. Otherwise it resets the
        /// wizard to its first screen through Initialize.
        /// </summary>
        private void ExecuteCancelCommand()
        {
            if (_tokenSource != null)
            {
                // The token is passed only to the UI continuation, not to StartNew, so the service
                // call itself keeps running. Cancelling stops ProcessLicense from applying the
                // result and makes FinalizeTask restore the saved step.
                _tokenSource.Cancel();
            }
            else
            {
                Initialize();
            }
        }

        /// <summary>
        /// Chooses the starting screen. With a license it goes to ManageLicense and keeps
        /// ActivationType if it is already a management kind, otherwise UpgradeOnline. Without one,
        /// the FINF vendor goes straight to the RequestFreeFulllHd form. Other vendors go to
        /// StartActivation and keep an activation kind, otherwise ActivateOnline.
        /// </summary>
        private void Initialize()
        {
            try
            {
                // Errors from the server lookup are swallowed, so an unreachable server simply
                // leads to the no-license screens unless _license was already set.
                var license = ServerHelpers.GetLicense();
                if (license != null)
                {
                    SetLicense(license);
                }
            }
            catch (Exception)
            {
            }

            if (_license != null)
            {
                if (ActivationType != ActivationType.UpgradeOnline &&
                    ActivationType != ActivationType.UpgradeOffline &&
                    ActivationType != ActivationType.Deactivate &&
                    ActivationType != ActivationType.Remove)
                {
                    ActivationType = ActivationType.UpgradeOnline;
                }

                StepKind = ActivationWizardStepViewKind.ManageLicense;
                Caption = Properties.Resources.LicenseActivationWizardViewModel_Manage_License_Caption.ToUi();
            }
            else
            {
                switch (ProductVendor)
                {
                    case Vendors.FINF:
                        ActivationType = ActivationType.RequestFreeFulllHd;
                        StepKind = ActivationWizardStepViewKind.RequestFreeFulllHdEdit;
                        Caption = Properties.Resources.LicenseActivationWizardViewModel_Activation_Caption.ToUi();
                        break;
                    default:
                        if (ActivationType != ActivationType.ActivateOnline &&
                            ActivationType != ActivationType.ActivateOffline &&
                            ActivationType != ActivationType.RequestEvaluation &&
                            ActivationType != ActivationType.RequestFreeFulllHd)
                        {
                            ActivationType = ActivationType.ActivateOnline;
                        }

                        StepKind = ActivationWizardStepViewKind.StartActivation;
                        Caption = Properties.Resources.LicenseActivationWizardViewModel_Activation_Caption.ToUi();
                        break;
                }
            }

            _isActivationTried = false;

            Step = 1;
            UpdateState();
        }

        /// <summary>
        /// Cancel is disabled on the activating and deactivating screens listed here.
        /// RemoveOfflineRemoving is not among them, so Cancel stays available during removal.
        /// </summary>
        private bool CanExecuteCancelCommand()
        {
            return StepKind != ActivationWizardStepViewKind.ActivateOfflineActivating &&
                   StepKind != ActivationWizardStepViewKind.ActivateOnlineActivating &&
                   StepKind != ActivationWizardStepViewKind.RequestFreeFulllHdActivating &&
                   StepKind != ActivationWizardStepViewKind.DeactivateOnlineDeactivating;
        }

        private void ExecuteExitCommand()
        {
            Close(false);
        }

        /// <summary>
        /// Dispatches on the chosen activation type. RequestEvaluation does nothing here, and
        /// CanExecuteActivateCommand returns false for it.
        /// </summary>
        private void ExecuteActivateCommand()
        {
            switch (_activationType)
            {
                case ActivationType.ActivateOnline:
                case ActivationType.UpgradeOnline:
                    ActivateOnline();
                    break;
                case ActivationType.ActivateOffline:
                case ActivationType.UpgradeOffline:
                    ActivateOffline();
                    break;
                case ActivationType.RequestFreeFulllHd:
                    ActivateFreeFullHd();
                    break;
                case ActivationType.Deactivate:
                    Deactivate();
                    break;
                case ActivationType.Remove:
                    RemoveLicense();
                    break;
                case ActivationType.RequestEvaluation:
                    break;
            }
        }

        /// <summary>
        /// Deactivate, RemoveLicense and ActivateFreeFullHd follow the same pattern. A failed
        /// Validate raises the error and returns without UpdateState. Otherwise, once the server
        /// check passes, the current step is saved, the service call is chained to ProcessLicense
        /// and FinalizeTask, and the wizard advances to a busy screen.
        /// </summary>
        private void Deactivate()
        {
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }
            else if (ServerHelpers.CheckServer())
            {
                MemorizeStepInfo(ref _stepInfo);

                _tokenSource = new CancellationTokenSource();

                _activeTask = Task.Factory.StartNew(() => _licenseActivationService.DeactivateOnline()).ContinueWith(
                    ProcessLicense, _tokenSource.Token, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext()).ContinueWith(FinalizeTask, TaskScheduler.FromCurrentSynchronizationContext());

                // Advanced after the task is started but synchronously, before any continuation
                // can run on this same UI thread, so the saved step is always the pre-operation
                // one.
                AdvanceStep(ActivationWizardStepViewKind.DeactivateOnlineDeactivating);
            }

            UpdateState();
        }

        private void RemoveLicense()
        {
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }
            else if (ServerHelpers.CheckServer())
            {
                MemorizeStepInfo(ref _stepInfo);

                _tokenSource = new CancellationTokenSource();

                _activeTask = Task.Factory.StartNew(() => _licenseActivationService.RemoveLicense()).ContinueWith(
                    ProcessLicense, _tokenSource.Token, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext()).ContinueWith(FinalizeTask, TaskScheduler.FromCurrentSynchronizationContext());

                AdvanceStep(ActivationWizardStepViewKind.RemoveOfflineRemoving);
            }

            UpdateState();
        }

        private void ActivateFreeFullHd()
        {
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }
            else if (ServerHelpers.CheckServer())
            {
                MemorizeStepInfo(ref _stepInfo);

                _tokenSource = new CancellationTokenSource();

                // CreateFreeFullHdRequestForm is called inside the lambda, so the form is built on
                // the background thread when the task runs.
                _activeTask = Task.Factory.StartNew(
                    () => _licenseActivationService.ActivateFreeFullHdLicense(RequestFormViewModel.CreateFreeFullHdRequestForm())).ContinueWith(
                    ProcessLicense, _tokenSource.Token, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext()).ContinueWith(FinalizeTask, TaskScheduler.FromCurrentSynchronizationContext());

                AdvanceStep(ActivationWizardStepViewKind.RequestFreeFulllHdActivating);
            }

            UpdateState();
        }

        public RequestFormViewModel RequestFormViewModel { get; private set; }

        /// <summary>
        /// Sets _isActivationTried first so the key rule takes part in this Validate call. The key
        /// is trimmed before parsing, so "  {guid}  " is accepted.
        /// </summary>
        private void ActivateOnline()
        {
            _isActivationTried = true;

            if (!Validate())
            {
                RaiseValidationError();
                return;
            }
            else
            {
                LicenseKey = LicenseKey.Trim();

                if (ServerHelpers.CheckServer())
                {
                    MemorizeStepInfo(ref _stepInfo);

                    _tokenSource = new CancellationTokenSource();

                    // LicenseKey is parsed inside the task. A key that fails the Guid constructor
                    // faults the task, and ProcessLicense then shows the online failure screen.
                    _activeTask = Task.Factory.StartNew(() => _licenseActivationService.ActivateLicenseKeyOnline(new Guid(LicenseKey))).ContinueWith(
                        ProcessLicense, _tokenSource.Token, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext()).ContinueWith(FinalizeTask, TaskScheduler.FromCurrentSynchronizationContext());

                    AdvanceStep(ActivationWizardStepViewKind.ActivateOnlineActivating);
                }
            }

            UpdateState();
        }

        /// <summary>
        /// Takes the struct by ref so the _stepInfo field itself is written; a by-value parameter
        /// would only update a copy.
        /// </summary>
        private void MemorizeStepInfo(ref StepInfo stepInfo)
        {
            stepInfo.Step = Step;
            stepInfo.StepKind = StepKind;
        }

        /// <summary>
        /// Example: from Step 2 on ActivateOnlineEdit, an activation moves to Step 3
        /// ActivateOnlineActivating, and success moves to Step 4 LicenseActivated.
        /// </summary>
        private void AdvanceStep(ActivationWizardStepViewKind stepViewKind)
        {
            StepKind = stepViewKind;
            ++Step;
        }

        /// <summary>
        /// Unlike the other operations, this does no Validate call and reads the license file
        /// synchronously on the UI thread before starting the task. A read failure throws from
        /// here, before any state has changed except the new token source.
        /// </summary>
        private void ActivateOffline()
        {
            if (ServerHelpers.CheckServer())
            {
                MemorizeStepInfo(ref _stepInfo);

                _tokenSource = new CancellationTokenSource();

                var data = File.ReadAllBytes(LicenseFilePath);

                _activeTask = Task.Factory.StartNew(() => _licenseActivationService.ImportLicense(data)).ContinueWith(
                    ProcessLicense, _tokenSource.Token, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext()).ContinueWith(FinalizeTask, TaskScheduler.FromCurrentSynchronizationContext());

                AdvanceStep(ActivationWizardStepViewKind.ActivateOfflineActivating);
            }

            UpdateState();
        }

        /// <summary>
        /// Runs on the UI thread when the service task finishes, unless cancellation was requested
        /// first. It releases the token source so online activation becomes enabled again. It then
        /// either shows a failure screen with the error messages or stores the returned license and
        /// shows the matching success screen.
        /// </summary>
        private void ProcessLicense(Task<License> task)
        {
            _tokenSource.Dispose();
            _tokenSource = null;

            if (task.IsFaulted)
            {
                // Flatten gathers nested aggregate errors, so every inner message appears on its
                // own line in the failure text.
                var text = task.Exception != null ? string.Join(Environment.NewLine, task.Exception.Flatten().InnerExceptions.Select(e => e.Message)) : string.Empty;
                switch (ActivationType)
                {
                    case ActivationType.ActivateOnline:
                    case ActivationType.UpgradeOnline:
                        FailureReason = string.Format(Properties.Resources.LicenseActivationWizardViewModel_ProcessLicense_UpgradeOnline_FailureReason_Format, text);
                        AdvanceStep(ActivationWizardStepViewKind.ActivateOnlineFailed);
                        break;
                    case ActivationType.ActivateOffline:
                    case ActivationType.UpgradeOffline:
                        FailureReason = string.Format(Properties.Resources.LicenseActivationWizardViewModel_ProcessLicense_UpgradeOffline_FailureReason_Format, text);
                        AdvanceStep(ActivationWizardStepViewKind.ActivateOfflineFailed);
                        break;
                    case ActivationType.RequestFreeFulllHd:
                        // RequestFreeFulllHd failures use the RequestEvaluation message format.
                        // RequestEvaluation failures only set FailureReason and do not change the
                        // step.
                        FailureReason = string.Format(Properties.Resources.LicenseActivationWizardViewModel_ProcessLicense_RequestEvaluation_FailureReason_Format, text);
                        AdvanceStep(ActivationWizardStepViewKind.RequestFreeFulllHdFailed);
                        break;
                    case ActivationType.RequestEvaluation:
                        FailureReason = string.Format(Properties.Resources.LicenseActivationWizardViewModel_ProcessLicense_RequestEvaluation_FailureReason_Format, text);
                        break;
                    case ActivationType.Deactivate:
                        FailureReason = string.Format(Properties.Resources.LicenseActivationWizardViewModel_ProcessLicense_Deactivate_FailureReason_Format, text);
                        AdvanceStep(ActivationWizardStepViewKind.DeactivateOnlineFailed);
                       break;
                    case ActivationType.Remove:
                        FailureReason = string.Format(Properties.Resources.LicenseActivationWizardViewModel_ProcessLicense_Remove_FailureReason_Format, text);
                        AdvanceStep(ActivationWizardStepViewKind.RemoveOfflineFailed);
                       break;
                }

                UpdateState();
            }
            else
            {
                // After deactivation or removal the returned license may be null, and SetLicense
                // then shows the no-license details.
                var license = task.Result;
                SetLicense(license);

                switch (ActivationType)
                {
                    case ActivationType.Deactivate:
                        AdvanceStep(ActivationWizardStepViewKind.DeactivateOnlineDeactivated);
                        break;
                    case ActivationType.Remove:
                        AdvanceStep(ActivationWizardStepViewKind.RemoveOfflineRemoved);
                        break;
                    default:
                        AdvanceStep(ActivationWizardStepViewKind.LicenseActivated);
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the license and builds the Edition and multi-line LicenseDetails text. LREC
        /// vendors get only the key and channel count; other vendors also get the expiry and
        /// end-of-support dates, or the "never" text when a date is null. With no license, the key
        /// shows as none, dates are blank and channels are 0.
        /// </summary>
        private void SetLicense(License license)
        {
            _license = license;
            if (_license != null)
            {
                Edition = ServerHelpers.GetLicenseEditionName(_license);
                if (ProductVendor == Vendors.LREC)
                {
                    LicenseDetails = string.Join(
                        Environment.NewLine,
                        new[]
                        {
                            Properties.Resources.License_License_details,
                            string.Format(Properties.Resources.License_Key_Format, license.PurchaseId.ToString("D").ToUpper(CultureInfo.InvariantCulture)),
                            string.Format(Properties.Resources.License_Channels_supported_Format, license.ChannelCount)
                        }
                    );
                }
                else
                {
                    LicenseDetails = string.Join(
                        Environment.NewLine,
                        new[]
                        {
                            Properties.Resources.License_License_details,
                            string.Format(Properties.Resources.License_Key_Format, license.PurchaseId.ToString("D").ToUpper(CultureInfo.InvariantCulture)),
                            string.Format(Properties.Resources.License_Expiry_date_Format, license.ExpirationDate != null ? license.ExpirationDate.Value.ToShortDateString() : Properties.Resources.ExpirationDate_Never),
                            string.Format(Properties.Resources.License_SubscriptionValid_Format, license.EndOfSupportDate != null ? license.EndOfSupportDate.Value.ToShortDateString() : Properties.Resources.EndOfSupportDate_Never),
                            string.Format(Properties.Resources.License_Channels_supported_Format, license.ChannelCount)
                        }
                    );
                }
            }
            else
            {
                Edition = Properties.Resources.License_NoLicesne;
                if (ProductVendor == Vendors.LREC)
                {
                    LicenseDetails = string.Join(
                        Environment.NewLine,
                        new[]
                        {
                            Properties.Resources.License_License_details,
                            string.Format(Properties.Resources.License_Key_Format, Properties.Resources.License_None),
                            string.Format(Properties.Resources.License_Channels_supported_Format, 0)
                        }
                    );
                }
                else
                {
                    LicenseDetails = string.Join(
                        Environment.NewLine,
                        new[]
                        {
                            Properties.Resources.License_License_details,
                            string.Format(Properties.Resources.License_Key_Format, Properties.Resources.License_None),
                            string.Format(Properties.Resources.License_Expiry_date_Format, ""),
                            string.Format(Properties.Resources.License_SubscriptionValid_Format, ""),
                            string.Format(Properties.Resources.License_Channels_supported_Format, 0)
                        }
                    );
                }
            }
        }

        /// <summary>
        /// Online needs a non-blank key and no operation in progress. Offline needs a path to an
        /// existing file. RequestFreeFulllHd needs a valid request form. Deactivate and Remove need
        /// a current license. Any other type, including RequestEvaluation, returns false.
        /// </summary>
        private bool CanExecuteActivateCommand()
        {
            switch (_activationType)
            {
                case ActivationType.ActivateOnline:
                case ActivationType.UpgradeOnline:
                    return !string.IsNullOrWhiteSpace(LicenseKey) && _tokenSource == null;
                case ActivationType.ActivateOffline:
                case ActivationType.UpgradeOffline:
                    return !string.IsNullOrWhiteSpace(LicenseFilePath) && File.Exists(LicenseFilePath);
                case ActivationType.RequestFreeFulllHd:
                    return this.RequestFormViewModel.Validate();
                case ActivationType.Deactivate:
                    return _license != null;
                case ActivationType.Remove:
                    return _license != null;
            }

            return false;
        }

        /// <summary>
        /// A value type holding one saved position. MemorizeStepInfo fills it and FinalizeTask
        /// reads it back.
        /// </summary>
        private struct StepInfo
        {
            public int Step { get; set; }
            public ActivationWizardStepViewKind StepKind { get; set; }
        }
    }
}
