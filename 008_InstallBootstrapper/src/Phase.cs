namespace Install.Bootstrapper
{
	/// <summary>
	/// The engine phase the bootstrapper is in, or the phase the wizard last saw complete.
	/// </summary>
	public enum Phase
	{
		None,
		Detect,
		Plan,
		Apply,

		/// <summary>
		/// The view model records the phase that completed, so a completed Apply reads as Apply;
		/// ApplyComplete names that same value.
		/// </summary>
		ApplyComplete = Apply
	}
}
