/*
 * Base view for the steps of the activation wizard. The constructor sets
 * LicenseActivationWizardViewModel as the expected view model type, and the typed property casts
 * the base ViewModel to that type. Unbinding only clears the control bindings. The components
 * container created in InitializeComponent is disposed together with the view.
 */
using System.ComponentModel;
using Garvanex.Controls.Controls;

namespace Garvanex.Wizards.ActivationWizard
{
    public class ActivationWizardStepView : GarvanexXtraView
    {
        #region Instance fields

        private IContainer components;
        #endregion
        public ActivationWizardStepView()
        {
            InitializeComponent();
            ViewModelType = typeof(LicenseActivationWizardViewModel);
        }

        public LicenseActivationWizardViewModel LicenseActivationWizardViewModel
        {
            // A view model of any other type makes this cast throw.
            get { return (LicenseActivationWizardViewModel)ViewModel; }
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }

        /// <summary>
        /// Returns null unless a step overrides it.
        /// </summary>
        protected virtual string GetStepName()
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

    }
}
