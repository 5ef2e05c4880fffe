/*
 * Shows the wizard's final page. The header text follows the view model's Step and the OK button
 * runs its ExitCommand. InitializeComponent in the designer part builds the layout, and
 * BindViewModel connects it to the view model.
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
    public partial class MigrateArchivesCompletedView : MigrateArchivesWizardStepView
    {
        public MigrateArchivesCompletedView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The header converter in BindViewModel reads this name, so a new resource string here
        /// changes the caption for every step number.
        /// </summary>
        protected override string GetStepName()
        {
            return Resources.MigrateArchivesCompletedView_StepName;
        }

        protected override void BindViewModel()
        {
            // Each new Step value is passed with this page's name to GetStepCaption, so Step 3
            // yields the caption built from 3 and the Completed step name.
            ControlBindings.AddOneWayBinding(_header,
                x => x.Text, MigrateArchivesWizardViewModel,
                x => x.Step,
                    stepNumber => MigrateArchivesWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));
            ControlBindings.AddCommandBinding(_ok, MigrateArchivesWizardViewModel.ExitCommand);
        }
    }
}
