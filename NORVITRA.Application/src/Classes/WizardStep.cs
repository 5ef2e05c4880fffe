/*
 * Base class for the wizard's pages. It holds a back reference to the owning WizardViewModel
 * together with the header, title, description, icon name, step number and status the wizard
 * displays, and it raises a property-change notification for each. Subclasses may override
 * IsVisual, IsAllowNextStep and IsAllowBackStep, which default to true, and may override
 * OnStepBack and OnStepNext, which do nothing here. Each step starts Pending with number 0 until a
 * subclass assigns its own number.
 */
using System.ComponentModel;
using NORVITRA.Controls.Common;
using NORVITRA;
using Microsoft.TeamFoundation.MVVM;
using System.Windows;

namespace NORVITRA.Application.Classes
{
    public abstract class WizardStep : NotifyPropertyChanged
    {
        private string _header;
        private string _title;
        private string _description;
        private StepStatus _status;
        private int _stepNumber;
        private WizardViewModel _mainViewModel;
        private string _stepIcon;

        /// <summary>
        /// MainViewModel and Status are set through their properties, so notifications are raised
        /// even during construction.
        /// </summary>
        protected WizardStep(WizardViewModel mainViewModel)
        {
            MainViewModel = mainViewModel;
            Status = StepStatus.Pending;

            StepNumber = 0;
        }
        
        /// <summary>
        /// Title and description are written straight to the fields and raise no notification;
        /// subclasses that want defaults assign Title and Description again through the properties.
        /// </summary>
        protected WizardStep(WizardViewModel mainViewModel, string title, string description)
            : this(mainViewModel)
        {
            _title = title;
            _description = description;
        }

        public WizardViewModel MainViewModel
        {
            get 
            { 
                return _mainViewModel; 
            }
            set
            {
                SetProperty(ref _mainViewModel, value, "MainViewModel");
            }
        }

        public int StepNumber
        {
            get
            {
                return _stepNumber;
            }
            set
            {
                SetProperty(ref _stepNumber, value, "StepNumber");
            }
        }

        public string Header
        {
            get { return _header; }
            set { SetProperty(ref _header, value, "Header"); }
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value, "Title"); }
        }

        public string Description
        {
            get { return _description; }
            set { SetProperty(ref _description, value, "Description"); }
        }

        public StepStatus Status
        {
            get { return _status; }
            set { SetProperty(ref _status, value, "Status"); }
        }

        public string StepIcon
        {
            get { return _stepIcon; }
            set { SetProperty(ref _stepIcon, value, "StepIcon"); }
        }

        /// <summary>
        /// Step4CompletedViewModel overrides this to false.
        /// </summary>
        public virtual bool IsVisual
        {
            get
            {
                return true;
            }
        }

        public virtual bool IsAllowNextStep
        {
            get
            {
                return true;
            }
        }

        public virtual bool IsAllowBackStep
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Empty hooks, for subclasses that need to act when the wizard leaves this step backward
        /// or forward.
        /// </summary>
        public virtual void OnStepBack()
        {
        }
        public virtual void OnStepNext()
        {
 
        }
    }
}
