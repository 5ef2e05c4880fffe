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
		Apply
	}
}
