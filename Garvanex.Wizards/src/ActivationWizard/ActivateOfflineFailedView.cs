/*
 * Shows the failure of an offline activation or upgrade by binding the wizard view model to the
 * header, the read-only license file path, the reason label and two buttons. The header text and
 * the restart button caption both switch on whether ActivationType counts as an upgrade. Exit runs
 * ExitCommand and restart runs CancelCommand.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Wizards.Properties;
using System.Windows.Forms;

namespace Garvanex.Wizards.ActivationWizard
{
    /// <summary>
    /// Представление шага активации/обновления - ошибка активации/обновления в отсутствии интернета.
    /// </summary>
    public partial class ActivateOfflineFailedView : ActivationWizardStepView
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public ActivateOfflineFailedView()
        {
            // Creates the controls that BindViewModel binds, so it must run before any binding is
            // added.
            InitializeComponent();
        }
        /// <summary>
        /// Имя шага.
        /// </summary>
        protected override string GetStepName()
        {
            return ActivationWizardStepViewHelper.IsUgrade(LicenseActivationWizardViewModel.ActivationType) 
                ? Resources.ActivateOfflineFailedView_StepName_IsUgrade 
                : Resources.ActivateOfflineFailedView_StepName_IsNotUgrade;
        }
        /// <summary>
        /// Привязка к данным.
        /// </summary>
        protected override void BindViewModel()
        {
            // GetStepName is called again on each Step change, so the caption follows the current
            // ActivationType.
            ControlBindings.AddOneWayBinding(_header, x => x.Text, LicenseActivationWizardViewModel, x => x.Step,
                stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));

            ControlBindings.AddBinding(_licenseFilename, x => x.Text, LicenseActivationWizardViewModel, x => x.LicenseFilePath,
                DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddCommandBinding(_exit, LicenseActivationWizardViewModel.ExitCommand);
            // Restart reuses the view model's CancelCommand rather than a separate command.
            ControlBindings.AddCommandBinding(_restart, LicenseActivationWizardViewModel.CancelCommand);

            ControlBindings.AddBinding(_reason, x => x.Text, LicenseActivationWizardViewModel, x => x.FailureReason,
                DataSourceUpdateMode.OnPropertyChanged);
            // The converter turns the ActivationType value into the button caption.
            ControlBindings.AddBinding(_restart, x => x.Text, LicenseActivationWizardViewModel, x => x.ActivationType,
                GetRestartCaption);
        }

        private string GetRestartCaption(ActivationType activationType)
        {
            return ActivationWizardStepViewHelper.IsUgrade(activationType)
                ? Resources.ActivateOfflineFailedView_RestartCaption_IsUgrade
                : Resources.ActivateOfflineFailedView_RestartCaption_IsNotUgrade;
        }
    }
}
