using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.TeamFoundation.MVVM;
using NORVITRA.Application.Helpers;
using NORVITRA.Application.Properties;

namespace NORVITRA.Application.Classes.Steps
{
    public class Step4CompletedViewModel : WizardStep
    {
        private string _httpSupportUrl;
        private string _supportUrl;
        private Visibility _isSaveToFileVisible;

        /// <summary>
        /// The dummy flag is never read. Title and description go to the base unchanged, with no
        /// defaults, and the header comes from the welcome text after ProductInformation.Replace.
        /// </summary>
        public Step4CompletedViewModel(WizardViewModel mainViewModel, string title, string description, bool dummy = false)
            : base(mainViewModel, title, description)
        {
            StepNumber = 4;

            Header = ProductInformation.Replace(Resources.STEP_HEADER_Welcome);

            SaveToFileCommand = new RelayCommand(OnSaveToFileCommand);

            SupportUrl = ProductInformation.Replace("$(ProductWebsiteLocation)");
            SupportUrl = SupportUrl.TrimEnd(new []{'/'});
            if (SupportUrl.StartsWith("http://"))
                SupportUrl = SupportUrl.Substring("http://".Length);
            HttpSupportUrl = string.Format("http://{0}", SupportUrl);
        }

        public Step4CompletedViewModel(WizardViewModel mainViewModel)
            : this(mainViewModel, "", "", true)
        {
        }

        public Step4CompletedViewModel(WizardViewModel mainViewModel, string title, string description)
            : this(mainViewModel, title, description, true)
        {
        }

        public ICommand SaveToFileCommand { get; private set; }

        public override bool IsAllowBackStep
        {
            get { return false; }
        }

        public override bool IsAllowNextStep
        {
            get { return false; }
        }

        public override bool IsVisual
        {
            get { return false; }
        }


        public string HttpSupportUrl
        {
            get { return _httpSupportUrl; }
            set { SetProperty(ref _httpSupportUrl, value, "HttpSupportUrl"); }
        }

        public string SupportUrl
        {
            get { return _supportUrl; }
            set { SetProperty(ref _supportUrl, value, "SupportUrl"); }
        }

        /// <summary>
        /// Never assigned in this class, so unless set elsewhere it keeps the enum default,
        /// Visible.
        /// </summary>
        public Visibility IsSaveToFileVisible
        {
            get { return _isSaveToFileVisible; }
            set { SetProperty(ref _isSaveToFileVisible, value, "IsSaveToFileVisible"); }
        }
        
        private void OnSaveToFileCommand(object obj)
        {
            MainViewModel.SaveReportToFile();
        }
    }
}
