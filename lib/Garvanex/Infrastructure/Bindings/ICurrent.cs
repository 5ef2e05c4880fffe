namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model that keeps its current (focused) row.</summary>
    public interface ICurrent
    {
        object Current { get; set; }
    }
}
