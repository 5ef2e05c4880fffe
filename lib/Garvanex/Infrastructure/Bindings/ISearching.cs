using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A searchable view model that asks its view for the texts a search runs over.</summary>
    public interface ISearching
    {
        event EventHandler<SearchingEventArgs> Searching;
    }
}
