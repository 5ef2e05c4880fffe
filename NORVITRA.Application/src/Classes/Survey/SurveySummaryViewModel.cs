/*
 * Holds the survey answers shown in a summary: reproduction and solution text, each with a flag
 * for whether it is given, plus the error code and message, a snapshot flag and the survey file
 * path. Each property raises a change notification through SetProperty so the view can bind to it.
 * The Back, Done and Cancel commands pass straight to the owning SurveyViewModel's PrevStep,
 * DoneStep and OnCancel, and this view model keeps no navigation state of its own.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Xml.Serialization;
using Microsoft.TeamFoundation.MVVM;
using NORVITRA.Application.Helpers;
using NORVITRA.Application.Properties;
using NORVITRA.Controls.Common;

namespace NORVITRA.Application.Classes.Survey
{
    public class SurveySummaryViewModel : NotifyPropertyChanged
    {
        private readonly SurveyViewModel _mainVm;

        /// <summary>
        /// The flags start false, so neither text nor a snapshot counts as given until the view
        /// sets them.
        /// </summary>
        private bool _isReproduceText = false;
        private String _reproduceText;
        private bool _isSolutionText = false;
        private String _solutionText;
        private String _surveyFullPath;
        private String _errorCode;
        private String _errorMessage;
        private bool _isSnapshot = false;

        /// <summary>
        /// The commands are created before _mainVm is assigned, but they read it only when
        /// executed. mainViewModel is not checked, so if it is null the commands throw when
        /// invoked.
        /// </summary>
        public SurveySummaryViewModel(SurveyViewModel mainViewModel)
        {
            BackCommand = new RelayCommand(OnBackCommand);
            DoneCommand = new RelayCommand(OnDoneCommand);
            CancelCommand = new RelayCommand(OnCancelCommand);

            _mainVm = mainViewModel;
        }

        /// <summary>
        /// SurveyFullPath is set through the property after the other constructor has run, so a
        /// change notification is raised.
        /// </summary>
        public SurveySummaryViewModel(String surveyFullPath, SurveyViewModel mainViewModel)
            : this(mainViewModel)
        {
            SurveyFullPath = surveyFullPath;
        }
        
        public ICommand BackCommand { get; private set; }
        public ICommand DoneCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        #region View Model Properties

        public bool IsReproduceText
        {
            get { return _isReproduceText; }
            set { SetProperty(ref _isReproduceText, value, "IsReproduceText"); }
        }

        public String ReproduceText
        {
            get { return _reproduceText; }
            set { SetProperty(ref _reproduceText, value, "ReproduceText"); }
        }

        public bool IsSolutionText
        {
            get { return _isSolutionText; }
            set { SetProperty(ref _isSolutionText, value, "IsSolutionText"); }
        }

        public String SolutionText
        {
            get { return _solutionText; }
            set { SetProperty(ref _solutionText, value, "SolutionText"); }
        }

        public String SurveyFullPath
        {
            get { return _surveyFullPath; }
            set { SetProperty(ref _surveyFullPath, value, "SurveyFullPath"); }
        }

        public String ErrorMessage
        {
            get { return _errorMessage; }
            set { SetProperty(ref _errorMessage, value, "ErrorMessage"); }
        }

        public String ErrorCode
        {
            get { return _errorCode; }
            set { SetProperty(ref _errorCode, value, "ErrorCode"); }
        }

        public bool IsSnapshot
        {
            get { return _isSnapshot; }
            set { SetProperty(ref _isSnapshot, value, "IsSnapshot"); }
        }

        #endregion |

        private void OnBackCommand(object obj)
        {
            _mainVm.PrevStep();
        }

        private void OnDoneCommand(object obj)
        {
            _mainVm.DoneStep();
        }

        private void OnCancelCommand(object obj)
        {
            _mainVm.OnCancel();
        }
    }
}
