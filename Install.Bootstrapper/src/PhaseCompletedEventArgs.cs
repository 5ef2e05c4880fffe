using System;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Install.Bootstrapper
{
	/// <summary>
	/// Raised on the interface thread when the engine ends a phase. Status is the engine's HRESULT
	/// (0 for success); Result and Restart are only meaningful for Apply.
	/// </summary>
	public class PhaseCompletedEventArgs : EventArgs
	{
		public PhaseCompletedEventArgs(Phase phase, int status, Result result, ApplyRestart restart)
		{
			Phase = phase;
			Status = status;
			Result = result;
			Restart = restart;
		}

		public Phase Phase { get; private set; }

		public int Status { get; private set; }

		public Result Result { get; private set; }

		public ApplyRestart Restart { get; private set; }
	}
}
