using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model whose data can be read again from the server on the user's request.</summary>
    public interface IRefreshCommandProvider
    {
        ICommand RefreshCommand { get; }
    }
}
