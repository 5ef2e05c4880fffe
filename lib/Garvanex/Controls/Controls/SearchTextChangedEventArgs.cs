/*
 * Carries search text with null turned into an empty string, so handlers never get null.
 * SearchString returns the same value.
 */
using System;

namespace Garvanex.Controls.Controls
{
    /// <summary>The text typed in a search box.</summary>
    public class SearchTextChangedEventArgs : EventArgs
    {
        public SearchTextChangedEventArgs(string text)
        {
            Text = text ?? string.Empty;
        }

        public string Text { get; private set; }

        public string SearchString
        {
            get { return Text; }
        }
    }
}
