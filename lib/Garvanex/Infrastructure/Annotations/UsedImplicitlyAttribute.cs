using System;

namespace Garvanex.Infrastructure.Annotations
{
	/// <summary>
	/// Marks a symbol that is used only through reflection (created by type, bound by name), so
	/// code inspection does not report it as unused.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class UsedImplicitlyAttribute : Attribute
	{
	}
}
