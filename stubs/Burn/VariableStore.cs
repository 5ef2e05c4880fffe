// Stand-in for the WiX v3 Burn engine's variable store: typed bundle variables (string, numeric,
// version) and the [NAME] expansion of FormatString.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Burn
{
	public class VariableStore
	{
		private static readonly Regex FormatPattern = new Regex(@"\[(\\.|[^\[\]]+)\]");
		private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.Ordinal);
		private readonly object _sync = new object();

		public bool Contains(string name)
		{
			lock (_sync)
				return _values.ContainsKey(name);
		}

		public object Get(string name)
		{
			lock (_sync)
				return _values.TryGetValue(name, out var value) ? value : null;
		}

		public void Set(string name, object value)
		{
			lock (_sync)
				_values[name] = value;
		}

		/// <summary>
		/// Declares a variable from the manifest: type "numeric", "version" or "string".
		/// </summary>
		public void Declare(string name, string type, string value)
		{
			switch (type)
			{
				case "numeric":
					Set(name, long.Parse(value ?? "0", CultureInfo.InvariantCulture));
					break;
				case "version":
					Set(name, Version.Parse(value ?? "0.0.0.0"));
					break;
				default:
					Set(name, value ?? string.Empty);
					break;
			}
		}

		/// <summary>
		/// The value as a string: numbers in invariant form, versions as a.b.c.d; null when the
		/// variable does not exist.
		/// </summary>
		public string GetString(string name)
		{
			var value = Get(name);
			if (value == null)
				return null;
			return value is long number ? number.ToString(CultureInfo.InvariantCulture) : value.ToString();
		}

		/// <summary>
		/// False when the variable does not exist or is not a number and does not parse as one.
		/// </summary>
		public bool TryGetNumeric(string name, out long result)
		{
			var value = Get(name);
			if (value is long number)
			{
				result = number;
				return true;
			}
			return long.TryParse(value as string, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
		}

		public bool TryGetVersion(string name, out Version result)
		{
			var value = Get(name);
			result = value as Version;
			if (result != null)
				return true;
			return Version.TryParse(value as string, out result);
		}

		/// <summary>
		/// Replaces each [NAME] with the variable's value (empty when it does not exist), repeating
		/// until no reference is left, so a value may itself hold references. [\x] gives the
		/// character x, which is how a literal bracket is written.
		/// </summary>
		public string Format(string text)
		{
			if (text == null)
				return null;

			for (var pass = 0; pass < 16; pass++)
			{
				var literal = false;
				var expanded = FormatPattern.Replace(text, m =>
				{
					var name = m.Groups[1].Value;
					if (name.StartsWith("\\"))
					{
						literal = true;
						return name.Substring(1);
					}
					return GetString(name) ?? string.Empty;
				});
				if (expanded == text || literal)
					return expanded;
				text = expanded;
			}
			return text;
		}

		/// <summary>
		/// Burn's 64-bit form of a version: 16 bits each for major, minor, build and revision.
		/// </summary>
		public static long VersionToLong(Version version)
		{
			return ((long)Math.Max(version.Major, 0) << 48) | ((long)Math.Max(version.Minor, 0) << 32) | ((long)Math.Max(version.Build, 0) << 16) | (long)Math.Max(version.Revision, 0);
		}

		public static Version LongToVersion(long value)
		{
			return new Version((int)((value >> 48) & 0xFFFF), (int)((value >> 32) & 0xFFFF), (int)((value >> 16) & 0xFFFF), (int)(value & 0xFFFF));
		}
	}
}
