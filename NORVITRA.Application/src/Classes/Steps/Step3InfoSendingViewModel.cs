/*
 * View model for the third wizard step, which shows the state of sending the report. Assigning
 * FinalizingWizardStatusStatus picks the matching localized message and a brush taken from the
 * theme dictionary, using an alert brush for the failure states. The view binds to StatusMessage,
 * StatusSubMessage and StatusMessageBrush. TryAgainCommand hands a retry back to the owning
 * WizardViewModel, and both back and next navigation are always allowed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.TeamFoundation.MVVM;
using NORVITRA.Application.Helpers;
using NORVITRA.Application.Properties;

namespace NORVITRA.Application.Classes.Steps
{
    class Step3InfoSendingViewModel : WizardStep
    {
        private FinalizingWizardStatus _finalizingWizardStatusStatus;
        /// <summary>
        /// Starts with the Preparing text, so the message is set even if the constructor's status
        /// assignment reports no change.
        /// </summary>
        private string _statusMessage = Resources.FinalizingWizardStatus_Preparing;

        private SolidColorBrush _statusMessageBrush;
        private string _statusSubMessage;

        /// <summary>
        /// The dummy flag is never read, and both shorter constructors pass false. An empty title
        /// falls back to the default; because the title uses IsNullOrEmpty and the description uses
        /// IsNullOrWhiteSpace, a whitespace-only title is kept while a whitespace-only description
        /// is replaced.
        /// </summary>
        public Step3InfoSendingViewModel(WizardViewModel mainViewModel, string title, string description, bool dummy = true)
            : base(mainViewModel, title, description)
        {
            StepNumber = 3;
            Header = Resources.STEP_HEADER_Finalizing;
            Title = string.IsNullOrEmpty(title) ? Resources.STEP_TITLE_Finalizing : title;
            Description = string.IsNullOrWhiteSpace(description) ? Resources.STEP_DESCRIPTION_DEFAULT_Finalizing : description;
            StepIcon = "SendingIcon";

            // If SetProperty returns false here, for example when Preparing equals the field's
            // default, the switch does not run, so the brush is assigned explicitly on the next
            // line.
            FinalizingWizardStatusStatus = FinalizingWizardStatus.Preparing;

            StatusMessageBrush = GetStatusMessageBrush(FinalizingWizardStatusStatus == FinalizingWizardStatus.Error);

            TryAgainCommand = new RelayCommand(OnTryAgainCommand);
        }

        public Step3InfoSendingViewModel(WizardViewModel mainViewModel)
            : this(mainViewModel, "", "", false)
        {
        }

        public Step3InfoSendingViewModel (WizardViewModel mainViewModel, string title, string description)
            : this(mainViewModel, title, description, false)
        {
        }

        public ICommand TryAgainCommand { get; private set; }

        public override bool IsAllowBackStep
        {
            get { return true; }
        }

        public override bool IsAllowNextStep
        {
            get { return true; }
        }

        public FinalizingWizardStatus FinalizingWizardStatusStatus
        {
            get { return _finalizingWizardStatusStatus; }
            set
            {
                // Message and brush change only when SetProperty returns true; the same status
                // assigned again leaves them as they are.
                if (SetProperty(ref _finalizingWizardStatusStatus, value, "FinalizingWizardStatusStatus"))
                {
                    switch (value)
                    {
                        case FinalizingWizardStatus.Preparing:
                            this.StatusMessage = Resources.FinalizingWizardStatus_Preparing;
                            this.StatusMessageBrush = GetStatusMessageBrush (false);
                            break;

                        case FinalizingWizardStatus.CompressingData:
                            this.StatusMessage = Resources.FinalizingWizardStatus_CompressingData;
                            this.StatusMessageBrush = GetStatusMessageBrush(false);
                            break;

                        case FinalizingWizardStatus.Connecting:
                            this.StatusMessage = Resources.FinalizingWizardStatus_Connecting;
                            this.StatusMessageBrush = GetStatusMessageBrush(false);
                            break;

                        case FinalizingWizardStatus.TransferringData:
                            this.StatusMessage = Resources.FinalizingWizardStatus_TransferringData;
                            this.StatusMessageBrush = GetStatusMessageBrush(false);
                            break;

                        // Error and FailToSubmit are the only stages shown with the alert brush.
                        case FinalizingWizardStatus.FailToSubmit:
                        case FinalizingWizardStatus.Error:
                            this.StatusMessage = Resources.FinalizingWizardStatus_UnableToConnect;
                            this.StatusMessageBrush = GetStatusMessageBrush(true);
                            break;

                        // Any other status value clears the message and uses the normal brush.
                        default:
                            this.StatusMessage = string.Empty;
                            this.StatusMessageBrush = GetStatusMessageBrush(false);
                            break;
                    }
                }
            }
        }


        public string StatusMessage
        {
            get { return _statusMessage; }
            set { SetProperty(ref _statusMessage, value, "StatusMessage"); }
        }

        public string StatusSubMessage
        {
            get { return _statusSubMessage; }
            set { SetProperty(ref _statusSubMessage, value, "StatusSubMessage"); }
        }

        public SolidColorBrush StatusMessageBrush
        {
            get { return _statusMessageBrush; }
            set { SetProperty(ref _statusMessageBrush, value, "StatusMessageBrush"); }
        }


        /// <summary>
        /// Retry is left entirely to WizardViewModel.TryAgain.
        /// </summary>
        private void OnTryAgainCommand(object obj)
        {
            MainViewModel.TryAgain();
        }

        /// <summary>
        /// Loads the theme assembly's Generic.xaml into a new ResourceDictionary on every call, so
        /// each status change reads it again. Because of the as cast, the result is null if the key
        /// is missing or does not hold a SolidColorBrush.
        /// </summary>
        private SolidColorBrush GetStatusMessageBrush(Boolean alert)
        {
            var resources = new ResourceDictionary()
            {
                Source =
                    new Uri("/CYNOTECProblemReport.Theme;component/Styles/Generic.xaml",
                        UriKind.Relative)
            };

            if (alert)
                return resources["ErrorMessageBrush"] as SolidColorBrush;

            return resources["TextForegroundBrush"] as SolidColorBrush;            
        }
    }

}
