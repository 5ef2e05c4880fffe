using System;

namespace Garvanex.Controls.Controls
{
    /// <summary>The text a search box now holds.</summary>
    public class SearchTextChangedEventArgs : EventArgs
    {
        public SearchTextChangedEventArgs(string searchString)
        {
            SearchString = searchString;
        }

        public string SearchString { get; private set; }
    }
}
