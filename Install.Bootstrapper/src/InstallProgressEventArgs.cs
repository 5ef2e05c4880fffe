using System;

namespace Install.Bootstrapper
{
	/// <summary>
	/// Progress of the current package and of the whole apply, in percent.
	/// </summary>
	public class InstallProgressEventArgs : EventArgs
	{
		public InstallProgressEventArgs(int progressPercentage, int overallProgressPercentage)
		{
			ProgressPercentage = progressPercentage;
			OverallProgressPercentage = overallProgressPercentage;
		}

		public int ProgressPercentage { get; private set; }

		public int OverallProgressPercentage { get; private set; }
	}
}
