using System;
using Microsoft.Win32;

namespace Garvanex.Infrastructure.Utililities
{
    public static class Misc
    {
        /// <summary><paramref name="length"/> characters drawn at random (cryptographically) from <paramref name="chars"/>.</summary>
        public static string RandomString(int length, char[] chars)
        {
            if (chars == null || chars.Length == 0) throw new ArgumentException("No characters to draw from.", "chars");
            var result = new char[length];
            var bytes = new byte[4];
            using (var generator = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                for (var i = 0; i < length; i++)
                {
                    generator.GetBytes(bytes);
                    result[i] = chars[(int)(BitConverter.ToUInt32(bytes, 0) % (uint)chars.Length)];
                }
            }
            return new string(result);
        }

        /// <summary>
        /// Reads a registry value; returns <paramref name="defaultValue"/> when the key or value
        /// is missing or the registry cannot be read.
        /// </summary>
        public static T GetRegistryValue<T>(RegistryHive hive, string keyName, string valueName, RegistryView view, T defaultValue)
        {
            try
            {
                using (var root = RegistryKey.OpenBaseKey(hive, view))
                using (var key = root.OpenSubKey(keyName))
                {
                    if (key == null) return defaultValue;
                    var value = key.GetValue(valueName);
                    if (value == null) return defaultValue;
                    if (value is T) return (T)value;
                    return (T)Convert.ChangeType(value, typeof(T));
                }
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The value in the given registry view, or default(T) when the key or value is missing.
        /// </summary>
        public static T GetRegistryValue<T>(RegistryHive hive, string keyName, string valueName, RegistryView view)
        {
            return GetRegistryValue(hive, keyName, valueName, view, default(T));
        }

        public static T GetRegistryValue<T>(RegistryHive hive, string keyName, string valueName, T defaultValue)
        {
            return GetRegistryValue(hive, keyName, valueName, RegistryView.Default, defaultValue);
        }

        /// <summary>The version cut to its first <paramref name="fieldCount"/> parts (missing parts count as 0), so versions compare on those parts only.</summary>
        public static Version NewVersion(Version version, int fieldCount)
        {
            if (version == null) return null;
            var parts = new[] { version.Major, version.Minor, Math.Max(version.Build, 0), Math.Max(version.Revision, 0) };
            switch (fieldCount)
            {
                case 1: return new Version(parts[0], 0);
                case 2: return new Version(parts[0], parts[1]);
                case 3: return new Version(parts[0], parts[1], parts[2]);
                default: return new Version(parts[0], parts[1], parts[2], parts[3]);
            }
        }

        /// <summary>A version given as text ("5.2.1.7"), cut to its first parts; null when the text is no version.</summary>
        public static Version NewVersion(string version, int fieldCount)
        {
            Version parsed;
            return Version.TryParse(version, out parsed) ? NewVersion(parsed, fieldCount) : null;
        }
    }
}
