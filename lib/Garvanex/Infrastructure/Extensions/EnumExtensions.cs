using System;

namespace Garvanex.Infrastructure.Extensions
{
	public static class EnumExtensions
	{
		/// <summary>
		/// True when the value has at least one of the flags set (HasFlag wants all of them, and is
		/// always true for a zero flag).
		/// </summary>
		public static bool HasAnyFlag<T>(this T value, T flags) where T : struct, Enum
		{
			return (Convert.ToUInt64(value) & Convert.ToUInt64(flags)) != 0;
		}
	}
}
