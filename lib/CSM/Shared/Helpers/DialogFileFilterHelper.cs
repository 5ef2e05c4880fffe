using System;
using System.Text;

namespace CSM.Shared.Helpers
{
    public static class DialogFileFilterHelper
    {
        /// <summary>
        /// Builds a file dialog filter from name/pattern pairs, e.g. ("Configuration file",
        /// "*.config") gives "Configuration file (*.config)|*.config".
        /// </summary>
        public static string CreateFilter(params string[] namesAndPatterns)
        {
            if (namesAndPatterns == null || namesAndPatterns.Length % 2 != 0)
                throw new ArgumentException("Names and patterns must come in pairs.", "namesAndPatterns");

            var filter = new StringBuilder();
            for (int i = 0; i < namesAndPatterns.Length; i += 2)
            {
                if (filter.Length > 0)
                    filter.Append('|');
                filter.AppendFormat("{0} ({1})|{1}", namesAndPatterns[i], namesAndPatterns[i + 1]);
            }
            return filter.ToString();
        }
    }
}
