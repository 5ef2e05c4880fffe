namespace Garvanex.Infrastructure.Setup
{
	/// <summary>
	/// Processor platform of a package, parsed from the bundle's PLATFORM variable. IA32 and X86
	/// name the same 32-bit platform: the installer code uses both spellings.
	/// </summary>
	public enum Platform
	{
		Unknown = 0,
		IA32 = 1,
		X86 = IA32,
		X64 = 2
	}
}
