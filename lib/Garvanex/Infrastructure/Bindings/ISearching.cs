using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model that asks its view for the searchable texts of its rows before it searches.</summary>
    public interface ISearching
    {
        event EventHandler<SearchingEventArgs> Searching;
    }
}
