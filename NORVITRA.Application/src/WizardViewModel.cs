/*
 * Drives a five-step problem-report wizard. The constructor builds the step view models and starts
 * at step 0. The Back, Next, Send Report, Finalize Without Upload, Cancel and Done commands move
 * through the steps via PassToStep, which sets button visibility from the target step number
 * before running the outgoing step's hook. Sending starts on step 2: the wizard moves to step 3
 * and launches an asynchronous submission. Its status events update the sending step, go back on
 * cancellation and advance to step 4 on success.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Ralsavel.Diagnostics;
using Microsoft.TeamFoundation.MVVM;
using NORVITRA.Application.Classes;
using NORVITRA.Application.Classes.Steps;
using NORVITRA.Application.Helpers;
using NORVITRA.Application.Properties;

namespace NORVITRA.Application
{
  public class WizardViewModel : ViewModel
  {
    /// <summary>
    /// Replaced by each StartDataTransferProcess call; Cancel and TryAgain use the latest one.
    /// </summary>
    private CancellationTokenSource _ctoken;
    private WizardStep _currentWizardStep;

    private string _stepTitle;
    private bool _isAgree;
    private string _userName;
    private string _email;
    private bool _isValidEmail;
    private bool _isVisibleSendReport;
    private bool _isBackVisible = true;
    private bool _isNextVisible = true;
    private bool _isVisibleCancel = true;
    private bool _isVisibleDone;
    private bool _isVisibleFinalizeWithoutUpload;
    /// <summary>
    /// Set when a transfer starts and cleared on cancel; while it is null, SaveReportToFile returns
    /// false and TryAgain does nothing.
    /// </summary>
    private ProblemReportSubmission _submission;

    public WizardViewModel()
    {
      Title = string.Format("{0} {1}",
        ProductInformation.ProductName,
        Resources.TITLE_ProblemReportWizard);
      BackCommand = new RelayCommand(OnBackCommand, CanBackCommand);
      NextCommand = new RelayCommand(OnNextCommand, CanNextCommand);
      SendReportCommand = new RelayCommand(OnSendReportCommand, CanSendReportCommand);
      FinalizeWithoutUploadCommand = new RelayCommand(OnFinalizeWithoutUploadCommand);
      CancelCommand = new RelayCommand(OnCancelCommand, CanCancelCommand);
      DoneCommand = new RelayCommand(OnDoneCommand);

      CreateWizardSteps();
      Trace.Assert(WizardSteps.Count > 0);
      // Single throws unless exactly one step has number 0, so step numbers in the list must stay
      // unique.
      CurrentWizardStep = WizardSteps.Single(x => x.StepNumber == 0);

      // Built here from the IsVisual steps; SetStatus later replaces the whole collection rather
      // than editing it.
      WizardVisualSteps = new ObservableCollection<WizardStep>(
        WizardSteps.Where(x => x.IsVisual).ToList());

      ProblemsDescription = new ObservableCollection<ProblemDescription>();
    }

    public ICommand BackCommand { get; private set; }
    public ICommand NextCommand { get; private set; }
    public ICommand SendReportCommand { get; private set; }
    public ICommand FinalizeWithoutUploadCommand { get; private set; }
    public ICommand CancelCommand { get; private set; }
    public ICommand DoneCommand { get; private set; }

    public ObservableCollection<WizardStep> WizardSteps { get; set; }
    public ObservableCollection<WizardStep> WizardVisualSteps { get; set; }
    public ObservableCollection<ProblemDescription> ProblemsDescription { get; set; }

    public WizardStep CurrentWizardStep
    {
      get
      {
        return _currentWizardStep;
      }
      set
      {
        if (SetProperty(ref _currentWizardStep, value))
        {
          // Keeps the displayed title matched to the header of whichever step is now current.
          StepTitle = CurrentWizardStep.Header;
        }
      }
    }

    public string StepTitle
    {
      get
      {
        return _stepTitle;
      }
      set
      {
        if (SetProperty(ref _stepTitle, value))
        {
          CurrentWizardStep.Header = CurrentWizardStep.Header;
        }
      }
    }

    public bool IsAgree
    {
      get
      {
        return _isAgree;
      }
      set
      {
        SetProperty(ref _isAgree, value);
      }
    }

    public string UserName
    {
      get
      {
        return _userName;
      }
      set
      {
        SetProperty(ref _userName, value);
      }
    }

    public string EMail
    {
      get
      {
        return _email;
      }
      set
      {
        if (SetProperty(ref _email, value))
        {
          // Validity is recomputed only when the address actually changes. The whole string must
          // match a case-insensitive local-part@domain pattern in which each domain label starts
          // and ends with a letter or digit.
          IsValidEmail = Regex.IsMatch(value, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z"
            , RegexOptions.IgnoreCase);
        }
      }
    }

    public bool IsValidEmail
    {
      get
      {
        return _isValidEmail;
      }
      set
      {
        SetProperty(ref _isValidEmail, value);
      }
    }

    public bool IsVisibleSendReport
    {
      get
      {
        return _isVisibleSendReport;
      }
      set
      {
        SetProperty(ref _isVisibleSendReport, value);
      }
    }

    public bool IsBackVisible
    {
      get
      {
        return _isBackVisible;
      }
      set
      {
        SetProperty(ref _isBackVisible, value);
      }
    }
    public bool IsNextVisible
    {
      get
      {
        return _isNextVisible;
      }
      set
      {
        SetProperty(ref _isNextVisible, value);
      }
    }

    public bool IsVisibleCancel
    {
      get
      {
        return _isVisibleCancel;
      }
      set
      {
        SetProperty(ref _isVisibleCancel, value);
      }
    }
    public bool IsVisibleDone
    {
      get
      {
        return _isVisibleDone;
      }
      set
      {
        SetProperty(ref _isVisibleDone, value);
      }
    }

    public bool IsVisibleFinalizeWithoutUpload
    {
      get
      {
        return _isVisibleFinalizeWithoutUpload;
      }
      set
      {
        SetProperty(ref _isVisibleFinalizeWithoutUpload, value);
      }
    }
    public void SetStatus(StepStatus status)
    {
      // Updates the current step's status, then rebuilds WizardVisualSteps from the IsVisual steps
      // as a new collection.
      CurrentWizardStep.Status = status;
      List<WizardStep> visibleSteps =
        WizardSteps.Where(x => x.IsVisual).ToList();

      WizardVisualSteps = new ObservableCollection<WizardStep>(visibleSteps);
    }

    public async void TryAgain()
    {
      try
      {
        // Retries the last submission with the existing token. Errors are written to the console,
        // and because the method is async void, callers cannot await it or see its outcome.
        if (_submission != null)
        {
          await _submission.Submit(_ctoken.Token);
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.ToString());
      }
    }

    public bool SaveReportToFile()
    {
      if (_submission == null)
      {
        return false;
      }
      byte[] data = _submission.GetData();
      // With no submission or no packaged data there is nothing to save, so false is returned
      // without showing a dialog.
      if (data == null)
      {
        return false;
      }
      var saveFileDialog = new System.Windows.Forms.SaveFileDialog
                             {
                               FileName = "CWizardProblemReportRequest.zip",
                               DefaultExt = ".zip",
                               Filter = "Zip Files|*.zip|All Files|*.*"
                             };

      // Show save file dialog box
      System.Windows.Forms.DialogResult result = saveFileDialog.ShowDialog();

      // Process save file dialog box results
      if (result != System.Windows.Forms.DialogResult.OK)
      {
        // A dismissed dialog returns false; an OK result with an empty file name returns true
        // without writing anything.
        return false;
      }

      if (string.IsNullOrEmpty(saveFileDialog.FileName))
      {
        return true;
      }

      // Writes the raw bytes, replacing any existing file; I/O exceptions propagate to the caller.
      System.IO.File.WriteAllBytes(saveFileDialog.FileName, data);
      return true;
    }

    private void CreateWizardSteps()
    {
      // Navigation finds steps by StepNumber, not by list position, so these view models must
      // carry unique consecutive numbers 0 to 4 for AutoStep's Single lookups to succeed.
      WizardSteps = new ObservableCollection<WizardStep>
                    {
                      new Step0WelcomeViewModel(this),
                      new Step1ContactInfoViewModel(this),
                      new Step2ProblemDescrViewModel(this),
                      new Step3InfoSendingViewModel(this),
                      new Step4CompletedViewModel(this)
                    };
    }

    private void StepBack()
    {
      AutoStep(false);
    }

    private void NextStep()
    {
      AutoStep(true);
    }

    private void AutoStep(bool directionForward)
    {
      // Determine the new page's index
      int pageIndex = CurrentWizardStep.StepNumber + (directionForward ? 1 : -1);
      // Example: moving forward from step 2 looks up step 3. Single throws if no step, or more
      // than one, has that number.
      CurrentWizardStep = WizardSteps.Single(x => x.StepNumber == pageIndex);

      // On reaching the final step, the save-to-file option is shown unless step 3 ended in
      // Success, so a failed upload can still be saved locally.
      if (CurrentWizardStep.StepNumber == 4)
      {
        StepStatus status =
          (from x in WizardSteps where x.StepNumber == 3 select x).Single().Status;
        ((Step4CompletedViewModel)CurrentWizardStep).IsSaveToFileVisible = status == StepStatus.Success ? Visibility.Collapsed : Visibility.Visible;
      }
    }

    private async void StartDataTransferProcess()
    {
      _ctoken = new CancellationTokenSource();
      try
      {
        var prHandler = new ProblemReportHandler();
        // Status events from the handler drive SubmissionStatusChanged, which moves the wizard on
        // after success or cancellation.
        prHandler.SubmissionStatusChanged += OnSubmissionStatusChanged;
        _submission = new ProblemReportSubmission();

        var description = new ProblemDescriptionSummary
                            {
                              EMail = EMail,
                              UserName = UserName,
                              ProblemsDescription = ProblemsDescription.ToList()
                            };
        // False on a cancel (the wizard is back on step 2 then) or on an error caught there.
        if (await _submission.StartSubmission(prHandler, description, _ctoken.Token) || _ctoken.IsCancellationRequested)
        {
          return;
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.ToString());
      }
      // Reached only on a false result without cancellation, or on an exception. If the wizard is
      // still on the sending step, that step is marked failed and the finalize-without-upload
      // button is shown.
      var sendingStep = CurrentWizardStep as Step3InfoSendingViewModel;
      if (sendingStep != null)
      {
        sendingStep.Status = StepStatus.Failed;
        sendingStep.FinalizingWizardStatusStatus = FinalizingWizardStatus.FailToSubmit;
        IsVisibleFinalizeWithoutUpload = true;
      }
    }

    private void OnSubmissionStatusChanged(object sender, SubmissionStatusArgs e)
    {
      SubmissionStatusChanged(e);
    }

    private void SubmissionStatusChanged(SubmissionStatusArgs e)
    {
      // Stages that set nothing, None and WaitingForCompletion, leave the sending step showing
      // Preparing.
      FinalizingWizardStatus status = FinalizingWizardStatus.Preparing;

      // Events that arrive after the wizard has left the sending step are ignored.
      if (CurrentWizardStep.GetType() == typeof(Step3InfoSendingViewModel))
      {
        // Each status event first resets the step to Pending and clears the sub-message; the Done
        // case may then override the status.
        SetStatus(StepStatus.Pending);
        var senginStep = (Step3InfoSendingViewModel)CurrentWizardStep;
        senginStep.StatusSubMessage = string.Empty;
        switch (e.Stage)
        {
          case Support.ReportStage.None:
            break;
          case Support.ReportStage.Upload:
            status = FinalizingWizardStatus.TransferringData;
            CurrentWizardStep.Description = Resources.STEP_DESCRIPTION_ERROR_Finalizing;
            break;
          case Support.ReportStage.WaitingForCompletion:
            break;
          // Cancellation restores the default description and steps back to step 2 without
          // updating the finalizing status.
          case Support.ReportStage.Cancelled:
            CurrentWizardStep.Description = Resources.STEP_DESCRIPTION_DEFAULT_Finalizing;
            PassToStep(false);
            return;
          case Support.ReportStage.Compress:
          status = FinalizingWizardStatus.CompressingData;
          senginStep.StatusSubMessage = e.Text;
          break;
          case Support.ReportStage.Done:
            // A negative e.Status means failure. For example, -1 marks the step Failed and shows
            // Finalize Without Upload, while 0 marks it Success and advances to step 4.
            status = e.Status < 0 ? FinalizingWizardStatus.FailToSubmit : FinalizingWizardStatus.Done;
            CurrentWizardStep.Status = e.Status < 0 ? StepStatus.Failed : StepStatus.Success;
            IsVisibleFinalizeWithoutUpload = e.Status < 0;
            if (e.Status >= 0)
            {
              CurrentWizardStep.Description = Resources.STEP_DESCRIPTION_SUCCESS_Finalizing;
              PassToStep(true);
            }
            break;
          default:
            throw new ArgumentOutOfRangeException();
        }
        senginStep.FinalizingWizardStatusStatus = status;
      }
    }

    private bool CanCancelCommand(object obj)
    {
      return true;
    }

    private void OnCancelCommand(object obj)
    {
      // While a transfer is pending on step 3, Cancel stops it and returns to step 2 instead of
      // closing the wizard. A further press after the token is already cancelled does nothing.
      if ((CurrentWizardStep.GetType() == typeof(Step3InfoSendingViewModel))
        && CurrentWizardStep.Status == StepStatus.Pending)
      {
        if (_ctoken != null && !_ctoken.IsCancellationRequested)
        {
          _ctoken.Cancel();
          Task.Run(() => Thread.Sleep(500));
          PassToStep(false);
          _submission = null;
        }
      }
      else
      {
        // On any other step, the command parameter is expected to be the wizard window, which is
        // closed only after the user answers Yes.
        var container = obj as Window;

        if (MessageBox.Show(
          string.Format("Do you really want to cancel {0}?", Title),
          Title,
          MessageBoxButton.YesNo,
          MessageBoxImage.Question) == MessageBoxResult.No)
        {
          return;
        }

        container.Close();
      }
    }

    private static void OnDoneCommand(object obj)
    {
      var container = obj as Window;

      container.Close();
    }

    private bool CanBackCommand(object obj)
    {
      return CurrentWizardStep != null && CurrentWizardStep.IsAllowBackStep;
    }

    private void OnBackCommand(object obj)
    {
      PassToStep(false);
    }

    private bool CanNextCommand(object obj)
    {
      return (CurrentWizardStep != null) && CurrentWizardStep.IsAllowNextStep;
    }

    private void OnNextCommand(object obj)
    {
      PassToStep(true);
    }

    private void OnFinalizeWithoutUploadCommand(object obj)
    {
      // Finalizing without upload advances from the failed sending step to the completion step.
      PassToStep(true);
    }

    private bool CanSendReportCommand(object obj)
    {
      // Relies on step 2 being the Step2ProblemDescrViewModel; sending is allowed only once that
      // step reports Success.
      return CurrentWizardStep.StepNumber == 2 
        && ((Step2ProblemDescrViewModel)CurrentWizardStep).Status == StepStatus.Success;
    }

    private void OnSendReportCommand(object obj)
    {
      // Moves to step 3 first, so the sending step is current when status events and failure
      // handling check for it.
      PassToStep(true);
      StartDataTransferProcess();
    }

    private void PassToStep(bool directionForward)
    {
      if (CurrentWizardStep == null)
      {
        return;
      }
      // Visibility is worked out from the target number before moving. For example, going forward
      // from 1 gives 2: Back, Send Report and Cancel show, while Next and Done hide. At 4, only
      // Done remains.
      int nextStepNumber = CurrentWizardStep.StepNumber + (directionForward ? 1 : -1);
      IsBackVisible = nextStepNumber < 3;
      IsNextVisible = nextStepNumber < 2;
      IsVisibleSendReport = nextStepNumber == 2;
      IsVisibleCancel = nextStepNumber < 4;
      IsVisibleDone = nextStepNumber == 4;
      IsVisibleFinalizeWithoutUpload = false;
      if (directionForward)
      {
        // The outgoing step's hook runs before the current step changes.
        CurrentWizardStep.OnStepNext();
        NextStep();
      }
      else
      {
        CurrentWizardStep.OnStepBack();
        StepBack();
      }
    }
  }
}
