using System;
using System.Collections.Generic;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Asks the view for the texts a search runs over: one delegate per searchable column, giving a row's text in
    /// that column as the user sees it.
    /// </summary>
    public class SearchingEventArgs : EventArgs
    {
        public IList<Func<object, string>> SearchDelegates { get; set; }
    }
}
