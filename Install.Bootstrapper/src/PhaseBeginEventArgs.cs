using System;

namespace Install.Bootstrapper
{
	/// <summary>
	/// Raised on the interface thread when the engine starts a phase.
	/// </summary>
	public class PhaseBeginEventArgs : EventArgs
	{
		public PhaseBeginEventArgs(Phase phase)
		{
			Phase = phase;
		}

		public Phase Phase { get; private set; }
	}
}
