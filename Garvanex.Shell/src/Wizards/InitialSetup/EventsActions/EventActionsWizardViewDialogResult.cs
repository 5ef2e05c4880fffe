/*
 * Dialog result for the events-and-actions wizard that also carries whether to open the rule
 * configurator.
 */
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions
{
	public class EventActionsWizardViewDialogResult : ViewDialogResult
	{
		public EventActionsWizardViewDialogResult() : base(false)
		{
		}

		public bool IsOpenConfigurator { get; set; }

		protected override void OnReset()
		{
			base.OnReset();
			// Cleared after the base reset so a reused result starts unrequested.
			IsOpenConfigurator = false;
		}
	}
}
