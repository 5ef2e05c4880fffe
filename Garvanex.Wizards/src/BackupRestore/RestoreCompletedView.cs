using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Wizards.BackupRestore
{
	/// <summary>
	/// View showing restore completed.
	/// </summary>
	public partial class RestoreCompletedView : BackupRestorePageView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RestoreCompletedView"/> class.
		/// </summary>
		public RestoreCompletedView()
		{
			InitializeComponent();
		}

		protected override void BindViewModel()
		{
			base.BindViewModel();

			// Exit is the only way out here, since the designer hides next, previous and cancel.
			ControlBindings.AddCommandBinding(_exit, BackupRestoreViewModel.ExitCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.CloseAlways);
		}
	}
}
