// Stand-in for the native client library's string table (Quanelin.Localization.Helpers.GetTable):
// the native library's own strings are not available here, so the table is empty and the programs
// take their [Token] strings from their OEM tables alone.
using System.Collections.Generic;

namespace Quanelin.Localization
{
    public static class Helpers
    {
        /// <summary>The native string table of the current locale, as name/value pairs.</summary>
        public static IList<KeyValuePair<string, string>> GetTable()
        {
            return new List<KeyValuePair<string, string>>();
        }
    }
}
