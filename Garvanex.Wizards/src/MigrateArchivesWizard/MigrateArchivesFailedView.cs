/*
 * Shows the migration wizard's failure step. The header caption tracks the view model's Step
 * number, the single Exit button runs ExitCommand, and the reason label displays FailureReason.
 */
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.MigrateArchivesWizard
{
    public partial class MigrateArchivesFailedView : MigrateArchivesWizardStepView
    {
        public MigrateArchivesFailedView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the step name.
        /// </summary>
        protected override string GetStepName()
        {
            // Feeds the header caption built in BindViewModel.
            return Resources.MigrateArchivesFailedView_StepName;
        }

        /// <summary>
        /// Implementation of BindViewModel.
        /// </summary>
        protected override void BindViewModel()
        {
            this.ControlBindings.AddOneWayBinding(_header, x => x.Text, MigrateArchivesWizardViewModel,
                x => x.Step, stepNumber => MigrateArchivesWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));
            this.ControlBindings.AddCommandBinding(_exit, MigrateArchivesWizardViewModel.ExitCommand, BindingOptions.OneTime);
            // The designer sets _reason to render HTML strings and open hyperlinks, so
            // FailureReason may carry markup and clickable links.
            this.ControlBindings.AddBinding(_reason, x => x.Text, MigrateArchivesWizardViewModel, x => x.FailureReason, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
