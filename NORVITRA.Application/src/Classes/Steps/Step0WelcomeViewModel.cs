/*
 * Builds the wizard's opening step, number 0, whose header is a resource string passed through
 * ProductInformation.Replace. The step can never go back and is not visual. It allows Next only
 * while the shared wizard view model reports IsAgree. Its one command shows the agreement text in
 * a modal Dialog owned by the application's main window.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.TeamFoundation.MVVM;
using NORVITRA.Application.Dialogs;
using NORVITRA.Application.Helpers;
using NORVITRA.Application.Properties;
using NORVITRA.Controls;

namespace NORVITRA.Application.Classes.Steps
{
    public class Step0WelcomeViewModel : WizardStep
    {
        #region [.ctor's.]
        /// <summary>
        /// Both shorter constructors chain here with true as the last argument. Title and
        /// description go to the base unchanged, with no resource fallback as the later steps have.
        /// </summary>
        public Step0WelcomeViewModel(WizardViewModel mainViewModel, string title, string description, bool dummy = false) : base(mainViewModel, title, description)
        {
	        StepNumber = 0;
	        Header = ProductInformation.Replace( Resources.STEP_HEADER_Welcome );
            ShowAgreementInfoCommand = new RelayCommand(OnShowAgreementInfoCommand);
            ProductName = ProductInformation.ProductName;
        }
        public Step0WelcomeViewModel(WizardViewModel mainViewModel) : this(mainViewModel, "", "", true) { }
        public Step0WelcomeViewModel(WizardViewModel mainViewModel, string title, string description) : this(mainViewModel, title, description, true) { }
        #endregion

        #region [.private fields.]
        private string _productName;
        #endregion

        #region [.ICommand's.]

        public ICommand ShowAgreementInfoCommand { get; private set; }
        #endregion

        #region [.properties.]

        public override bool IsAllowBackStep
        {
            get { return false; }
        }
        public override bool IsAllowNextStep
        {
            // The answer is read live from the shared wizard view model on each query, so it
            // changes as soon as IsAgree changes there.
            get { return MainViewModel.IsAgree; }
        }
        public override bool IsVisual
        {
            get { return false; }
        }

	    public string ProductName
	    {
	        get { return _productName; }
	        set
	        {
	            SetProperty( ref _productName, value );
	        }
	    }

        #endregion



        #region [.ICommand handlers.]

        private void OnShowAgreementInfoCommand(object obj)
        {
            // ShowDialog blocks until the agreement dialog closes, and nothing is read back from
            // it afterwards.
            Dialog wndLogin = new Dialog(System.Windows.Application.Current.MainWindow, new AgreementInfoView(), new AgreementInfoViewModel(Resources.DIALOG_TITLE_AgreementInfo));
            wndLogin.ShowDialog();
        }

        #endregion
    }
}
