/*
 * Shows the migration wizard's edit step. Its header caption follows the shared view model's Step
 * number, the OK button runs MigrateCommand and Cancel runs ExitCommand, and every binding is
 * dropped again on unbind.
 */
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.MigrateArchivesWizard
{
    public partial class MigrateArchivesEditView : MigrateArchivesWizardStepView
    {
        public MigrateArchivesEditView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the step name.
        /// </summary>
        protected override string GetStepName()
        {
            // This resource string is combined with the step number to build the header caption in
            // BindViewModel.
            return Resources.MigrateArchivesEditView_StepName;
        }

        /// <summary>
        /// Implementation of BindViewModel.
        /// </summary>
        protected override void BindViewModel()
        {
            // The caption is recomputed on each Step change: the helper merges the number with
            // this view's step name.
            this.ControlBindings.AddOneWayBinding(_header, x => x.Text, MigrateArchivesWizardViewModel,
                x => x.Step, stepNumber => MigrateArchivesWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));

            // Both buttons run commands held by the wizard view model, so the migrate and exit
            // logic lives there and not in this view.
            this.ControlBindings.AddCommandBinding(_ok, MigrateArchivesWizardViewModel.MigrateCommand, BindingOptions.OneTime);
            this.ControlBindings.AddCommandBinding(_cancel, MigrateArchivesWizardViewModel.ExitCommand, BindingOptions.OneTime);
        }

        private void UpdateControls(MigrateArchivesEditView view, MigrateArchivesViewModel model)
        {
        }

        /// <summary>
        /// Implementation of UnbindViewModel.
        /// </summary>
        protected override void UnbindViewModel()
        {
            // Clears the header and command bindings together.
            this.ControlBindings.Clear();
        }
    }
}
