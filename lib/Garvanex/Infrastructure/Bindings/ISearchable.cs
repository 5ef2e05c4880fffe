namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view or view model whose rows can be narrowed by a search text.</summary>
    public interface ISearchable
    {
        void Search(string criteria);
    }
}
