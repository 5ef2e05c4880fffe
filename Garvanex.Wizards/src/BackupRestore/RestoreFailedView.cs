/*
 * Final page for a failed restore. After the base bindings it ties Exit and Restart to the view
 * model's commands, both with CloseAlways, and fills the description from the view model's
 * ErrorCode.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.BackupRestore
{
	/// <summary>
	/// View showing a failed restore.
	/// </summary>
	public partial class RestoreFailedView : BackupRestorePageView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RestoreFailedView" /> class.
		/// </summary>
		public RestoreFailedView()
		{
			InitializeComponent();
		}

		protected override void BindViewModel()
		{
			base.BindViewModel();

			ControlBindings.AddCommandBinding(_exit, BackupRestoreViewModel.ExitCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.CloseAlways);
			ControlBindings.AddCommandBinding(_restart, BackupRestoreViewModel.RestartCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.CloseAlways);

			// The error code is formatted with the shared result formatter and then inserted into
			// the failure message resource, so the label shows readable text rather than the raw
			// code.
			ControlBindings.AddBinding(_description, _description => _description.Text, BackupRestoreViewModel, x => x.ErrorCode,
				x => string.Format(Resources.RestoreFailedView_Restore_failed_format, x.FormatWith(UiGlobals.FormaterCollection.ResultFormatter)));
		}
	}
}
