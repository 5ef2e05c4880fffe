using System.Collections;
using System.Collections.Generic;
using System.Resources;

namespace Garvanex.Infrastructure.Localization
{
    public static class LocalizationHelpers
    {
        /// <summary>
        /// The entries of a resource set by name (empty for no set).
        /// </summary>
        public static Dictionary<string, object> ToDictionary(this ResourceSet resourceSet)
        {
            var result = new Dictionary<string, object>();
            if (resourceSet == null) return result;
            foreach (DictionaryEntry entry in resourceSet)
                result[(string)entry.Key] = entry.Value;
            return result;
        }
    }
}
