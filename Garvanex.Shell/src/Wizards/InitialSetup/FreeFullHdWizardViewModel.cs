/*
 * Builds a one-step setup wizard whose step runs device autodiscovery and reports what it found.
 * The constructor sets the caption, description and step list. The step's ExecuteDelegate points
 * at ExecuteDeviceAndChannelsStep. That method returns a cancelled result when the discovery
 * dialog is not confirmed, and a completed result with the device and channel counts otherwise.
 */
using System;
using System.Collections.Generic;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Models;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
	public class FreeFullHdWizardViewModel : WizardViewModel
	{
		public FreeFullHdWizardViewModel()
		{
			Caption = Properties.Resources.FreeFullHdWizardViewModel_Caption.ToUi();
			Description = string.Join(Environment.NewLine, Properties.Resources.FreeFullHdWizardViewModel_Description_Line1, Properties.Resources.FreeFullHdWizardViewModel_Description_Line2).ToUi();
			StepsDescription = Properties.Resources.FreeFullHdWizardViewModel_StepsDescription;
      // Each step caption takes its number from ++i, so the first step is numbered 1.
      int i = 0;
			WizardViewModelSteps = new List<WizardStepViewModel>
			{
				new WizardStepViewModel(this)
				{
					Image = ImageType.freefullhd.GetImage32(),
					Caption = string.Format(Properties.Resources.FreeFullHdWizardViewModel_WizardViewModelSteps_Caption_Step_Format, ++i, Properties.Resources.FreeFullHdWizardViewModel_Device_Caption),
					DefaultDescription = Properties.Resources.FreeFullHdWizardViewModel_Device_DefaultDescription,
					ActionDescription = Properties.Resources.FreeFullHdWizardViewModel_Device_ActionDescription,
					ExecuteDelegate = ExecuteDeviceAndChannelsStep
				},
			};
		}

    private WizardStepResult ExecuteDeviceAndChannelsStep(WizardStepViewModel step)
    {
			DeviceAutoDiscoveryResult result = Common.Utils.PerformDeviceAutodiscovery();

			// The discovery result is read as a dialog result and then as a bool; false gives a
			// cancelled step with no description.
			if (!(bool)(ViewDialogResult)result)
			{
				return WizardStepResult.Cancelled(null);
			}

			// The completion text puts the device count first and the channel count second.
			string description = string.Format(Properties.Resources.FreeFullHdWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format, result.DevicesCount, result.ChannelCount);
			return WizardStepResult.Completed(description);
    }
	}
}
