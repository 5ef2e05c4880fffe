using System;
using Microsoft.Win32;

namespace Garvanex.Infrastructure.Utililities
{
    public static class Misc
    {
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
    }
}
