using Garvanex.Views.Wizards;

namespace Install.Bootstrapper.SetupWizard
{
	/// <summary>
	/// The setup wizard's dialog content. The wizard base shows the page named by the View
	/// attribute of the current step's kind (SetupWizardStepViewKind) and swaps it as the step
	/// changes.
	/// </summary>
	public class SetupWizardDialogView : WizardDialogView
	{
		public SetupWizardDialogView()
		{
			Name = "SetupWizardDialogView";
		}
	}
}
