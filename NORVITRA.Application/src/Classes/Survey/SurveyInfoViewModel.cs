/*
 * Builds the second page of the problem sub-wizard. It collects an error message, an error code
 * and an optional attached file, and shows the survey path chosen on the first page. Back, Next
 * and Cancel all delegate to the owning SurveyViewModel. That view model swaps the current page
 * and, on Next, reads this page's ErrorMessage, ErrorCode and FilePath into the summary page. The
 * file is picked through a WinForms open-file dialog.
 */
using System.IO;
using System.Windows.Input;
using Microsoft.TeamFoundation.MVVM;
using NORVITRA.Application.Properties;
using NORVITRA.Controls.Common;

namespace NORVITRA.Application.Classes.Survey
{
	public class SurveyInfoViewModel : NotifyPropertyChanged {

		/// <summary>
		/// The owning sub-wizard, through which all navigation runs.
		/// </summary>
		private readonly SurveyViewModel _mainVm;

        public SurveyInfoViewModel( SurveyViewModel mainViewModel ) {
			BackCommand = new RelayCommand(OnBackCommand, CanBackCommand);
			NextCommand = new RelayCommand(OnNextCommand, CanNextCommand); 
            CancelCommand = new RelayCommand(OnCancelCommand);
            AddFileCommand = new RelayCommand(OnAddFileCommand);

			_mainVm = mainViewModel;
            // FileName starts as a localized placeholder while FilePath stays null.
            // SurveyViewModel judges an attachment only by FilePath, so the placeholder never
            // counts as a file.
            FileName = Resources.STR_NoFileSelected;

		}

        /// <summary>
        /// This overload sets SurveyFullPath after the main constructor. SurveyViewModel uses the
        /// one-argument form and fills the path later, when leaving the tree page.
        /// </summary>
        public SurveyInfoViewModel(string surveyFullPath, SurveyViewModel mainViewModel ) : this( mainViewModel ) {
            SurveyFullPath = surveyFullPath;
        }

        public ICommand BackCommand { get; private set; }
		public ICommand NextCommand { get; private set; }
		public ICommand CancelCommand { get; private set; }
        public ICommand AddFileCommand { get; private set; }

        /// <summary>
        /// Filled by SurveyViewModel.NextStep with the path captured from the tree page.
        /// </summary>
        public string SurveyFullPath
        {
            get { return _surveyFullPath; }
            set
            {
                SetProperty(ref _surveyFullPath, value);
            }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set
            {
                SetProperty(ref _errorMessage, value);
            }
        }

        public string ErrorCode
        {
            get { return _errorCode; }
            set
            {
                SetProperty(ref _errorCode, value);
            }
        }

        public string FileName
        {
            get { return _fileName; }
            set
            {
                SetProperty(ref _fileName, value);
            }
        }

        public string FilePath
        {
            get { return _filePath; }
            set
            {
                SetProperty(ref _filePath, value);
            }
        }

        private void OnAddFileCommand(object obj)
        {
            // формируем имя файла с учетом локализации
            var fileDlg = new System.Windows.Forms.OpenFileDialog
            {
                Title = Resources.STR_BrowseForSnapshot,
                Filter = Resources.FILE_DIALOG_FILTER,
                CheckFileExists = true,
                CheckPathExists = true
            };
            // When the dialog is cancelled, FilePath and FileName keep their earlier values, so a
            // file picked before stays attached.
            System.Windows.Forms.DialogResult result = fileDlg.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                FilePath = fileDlg.FileName;
                FileName = Path.GetFileName(FilePath);
            }
        }

		/// <summary>
		/// Back and Next are always enabled; the owner decides what each move does for the current
		/// page.
		/// </summary>
		private bool CanBackCommand(object obj)
		{
			return true;
		}

		private void OnBackCommand(object obj)
		{
			_mainVm.PrevStep();
		}

		private bool CanNextCommand(object obj)
		{
			return true;
		}

		private void OnNextCommand(object obj)
		{
			_mainVm.NextStep();
		}

		private void OnCancelCommand(object obj)
		{
			_mainVm.OnCancel();
		}

		private string _surveyFullPath;
        private string _errorCode;
        private string _errorMessage;
        private string _fileName;
        private string _filePath;
	}
}
