using System;

namespace Install.Bootstrapper.Wix
{
	/// <summary>
	/// The Windows Installer feature attribute bits, as the bundle manifest carries them in a
	/// feature's Attributes value.
	/// </summary>
	[Flags]
	public enum WixFeatureAttributes
	{
		FavorLocal = 0,
		FavorSource = 1,
		FollowParent = 2,
		FavorAdvertise = 4,
		DisallowAdvertise = 8,
		UiDisallowAbsent = 16,
		NoUnsupportedAdvertise = 32
	}
}
