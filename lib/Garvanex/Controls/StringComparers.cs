/*
 * Supplies two text orders. One compares by current culture, ignoring case. The other walks both
 * strings together, comparing runs of digits by their numeric value and other characters one at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Garvanex.Controls
{
    /// <summary>The orders texts are sorted in: plain (culture, ignoring case) and natural (numbers by value).</summary>
    public class StringComparers
    {
        public StringComparers()
        {
            DefaultStringComparer = StringComparer.Create(CultureInfo.CurrentCulture, true);
            NaturalStringComparer = new NaturalComparer();
        }

        public IComparer<string> DefaultStringComparer { get; private set; }

        public IComparer<string> NaturalStringComparer { get; private set; }

        /// <summary>Compares runs of digits by their value, so "Camera 2" sorts before "Camera 10".</summary>
        private sealed class NaturalComparer : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                // The same reference, including two nulls, counts as equal; a lone null sorts
                // first.
                if (ReferenceEquals(x, y))
                    return 0;
                if (x == null)
                    return -1;
                if (y == null)
                    return 1;
                int i = 0, j = 0;
                while (i < x.Length && j < y.Length)
                {
                    if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                    {
                        int si = i, sj = j;
                        while (i < x.Length && char.IsDigit(x[i])) i++;
                        while (j < y.Length && char.IsDigit(y[j])) j++;
                        // Leading zeros are dropped, so "007" equals "7". A longer run of
                        // significant digits is the larger number, so "10" sorts after "2", and
                        // runs of equal length compare digit by digit, so "12" sorts before "19".
                        var a = x.Substring(si, i - si).TrimStart('0');
                        var b = y.Substring(sj, j - sj).TrimStart('0');
                        if (a.Length != b.Length)
                            return a.Length.CompareTo(b.Length);
                        var c = string.CompareOrdinal(a, b);
                        if (c != 0)
                            return c;
                    }
                    else
                    {
                        // Non-digits compare as single characters by current culture, ignoring
                        // case, so "a" equals "A".
                        var c = string.Compare(x[i].ToString(), y[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
                        if (c != 0)
                            return c;
                        i++;
                        j++;
                    }
                }
                // When one string runs out, the one with fewer characters left sorts first, so
                // "ab" comes before "abc".
                return (x.Length - i).CompareTo(y.Length - j);
            }
        }
    }
}
