using System;

namespace Garvanex.Shell.Views.Common
{
	/// <summary>What a selector updates of the definitions it lists.</summary>
	[Flags]
	public enum UpdateDefinitionsFlags
	{
		None = 0
	}
}
