/*
 * Abstract base for multiple-devices wizard pages: each reports its grid view type and default
 * flag.
 */
using Garvanex.Shell.ImportExport;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices
{
	public abstract class MultipleDevicesPageViewModel : ActionBasedViewModel
	{
		public abstract MultipleDeviceGridViewType MultipleDeviceGridViewType { get; }
		public bool IsDefault { get; protected set; }
	}
}
