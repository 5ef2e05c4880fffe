/*
 * Shows when automated backups last ran and will next run, and the last error value, read from the
 * parent configuration view model's AutoBackupConfigurationData. Load converts the server times to
 * UI time, then updates state and resets changes.
 */
using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;
using CentralServer;

namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
	/// <summary>
	/// This is  AutomatedBackupStatusPageViewModel
	/// </summary>
	[View(typeof (AutomatedBackupStatusPageView))]
	public class AutomatedBackupStatusPageViewModel : PageViewModel
	{
		#region Ctor
		public AutomatedBackupStatusPageViewModel(AutomatedBackupConfigurationViewModel parent)
		{
			Parent = parent;
			RegisterProperty((AutomatedBackupStatusPageViewModel x) => x.LastTime, false);
			RegisterProperty((AutomatedBackupStatusPageViewModel x) => x.NextTime, false);
			RegisterProperty((AutomatedBackupStatusPageViewModel x) => x.LastError, false);
		}

		public AutomatedBackupConfigurationViewModel Parent { get; private set; }
		#endregion

		#region Overloads
		public override void Load()
		{
			AutoBackupConfigurationData auto = Parent.AutoBackupConfigurationData;
			// A zero-tick time, such as default(DateTime), means no run is recorded and becomes
			// null; LastError follows LastTime, so it is null whenever LastTime is.
			LastTime = auto.LastTime.Ticks != 0? (DateTime?) ConversionHelpers.FromServerToUiTime(auto.LastTime):null;
		  NextTime = auto.NextTime.Ticks != 0? (DateTime?) ConversionHelpers.FromServerToUiTime(auto.NextTime):null;
		  LastError = LastTime.HasValue? (int?)auto.LastError:null;
			base.UpdateState();
			ResetChanges();
		}
		#endregion
		

		#region Properties
		public DateTime? LastTime { get; private set; }

		public DateTime? NextTime { get; private set; }

		public int? LastError { get; private set; }

		#endregion
	

	}
}
