/*
 * Shows the page seen while a migration runs, with only a cancel button in the footer. The header
 * caption is rebuilt from the view model's Step and this page's name, and the button runs the view
 * model's CancelCommand.
 */
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Wizards.Properties;



namespace Garvanex.Wizards.MigrateArchivesWizard
{
    public partial class MigrateArchivesCompletingView : MigrateArchivesWizardStepView
    {
        public MigrateArchivesCompletingView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BindViewModel's header converter reads this name, so it fixes the caption text for this
        /// page at every step number.
        /// </summary>
        protected override string GetStepName()
        {
            return Resources.MigrateArchivesCompletingView_StepName;
        }

        protected override void BindViewModel()
        {
            ControlBindings.AddOneWayBinding(_header,
                x => x.Text, MigrateArchivesWizardViewModel,
                x => x.Step,
                    stepNumber => MigrateArchivesWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));
            // Cancel is the only command button here, so it is the one way out of this page that
            // this view binds.
            ControlBindings.AddCommandBinding(_cancel, MigrateArchivesWizardViewModel.CancelCommand);
        }
    }
}
