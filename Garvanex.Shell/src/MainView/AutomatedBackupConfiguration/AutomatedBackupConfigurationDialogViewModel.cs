/*
 * Dialog view model that captions the automated backup dialog, registers its apply command and
 * supplies a 16-pixel details icon.
 */
namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
	public class AutomatedBackupConfigurationDialogViewModel : MultiPageDialogViewModel
	{
		public AutomatedBackupConfigurationDialogViewModel()
		{
			this.Caption = "Automated backup configuration";
			this.RegisterApplyCommand();

		}

		public override System.Drawing.Bitmap IconBitmap
		{
			get { return Images.icon_16_details; }
		}
	}

}
