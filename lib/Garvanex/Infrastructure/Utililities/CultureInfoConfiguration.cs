using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// The UI language the user chose, kept in a small file in the user's application data
    /// folder. Without a choice (or an unknown one) the system's UI culture is used.
    /// </summary>
    public static class CultureInfoConfiguration
    {
        private const string FileName = "culture.txt";

        /// <summary>
        /// The folder of the file; settable so that tests keep away from the user's own.
        /// </summary>
        public static string ConfigurationDirectory { get; set; }

        static CultureInfoConfiguration()
        {
            ConfigurationDirectory = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Garvanex");
        }

        private static string FilePath
        {
            get { return Path.Combine(ConfigurationDirectory, FileName); }
        }

        public static CultureInfo GetPreferredCultureInfo()
        {
            try
            {
                if (File.Exists(FilePath))
                {
                    var name = File.ReadAllText(FilePath).Trim();
                    if (name.Length > 0) return CultureInfo.GetCultureInfo(name);
                }
            }
            catch (Exception)
            {
            }
            return CultureInfo.CurrentUICulture;
        }

        /// <summary>Stores the culture of the given LCID as the one to start with.</summary>
        public static void SetPreferredCultureInfo(int lcid)
        {
            SetPreferredCultureInfo(CultureInfo.GetCultureInfo(lcid));
        }

        public static void SetPreferredCultureInfo(CultureInfo culture)
        {
            Directory.CreateDirectory(ConfigurationDirectory);
            File.WriteAllText(FilePath, culture == null ? string.Empty : culture.Name);
        }

        /// <summary>
        /// English plus every culture for which the entry assembly has a satellite folder.
        /// </summary>
        public static IList<CultureInfo> GetAvailableCultureInfos()
        {
            var result = new List<CultureInfo> { CultureInfo.GetCultureInfo("en") };
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            var folder = Path.GetDirectoryName(assembly.Location);
            if (folder == null || !Directory.Exists(folder)) return result;
            foreach (var directory in Directory.GetDirectories(folder))
            {
                try
                {
                    var culture = CultureInfo.GetCultureInfo(Path.GetFileName(directory));
                    if (result.All(x => x.Name != culture.Name)) result.Add(culture);
                }
                catch (CultureNotFoundException)
                {
                }
            }
            return result;
        }
    }
}
