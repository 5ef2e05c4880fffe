using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>Matching of search words against the texts of a row.</summary>
    public static class SearchHelpers
    {
        /// <summary>
        /// Whether every search token is found (ignoring case) in at least one of the texts. Empty tokens match
        /// anything; without texts (null) there is nothing to search, and the row stays visible.
        /// </summary>
        public static bool GetIsVisibleAll(IList<string> values, IEnumerable<string> tokens)
        {
            if (values == null || tokens == null) return true;
            return tokens.All(token => string.IsNullOrEmpty(token)
                                       || values.Any(value => value != null && value.IndexOf(token, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }
    }
}
