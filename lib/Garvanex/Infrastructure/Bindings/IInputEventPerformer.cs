using System.Windows.Forms;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view that can act on keys pressed elsewhere in its window (e.g. arrows moving its grid's focus).</summary>
    public interface IInputEventPerformer
    {
        bool CanPerformOnKeyDown(KeyEventArgs e);

        void PerformOnKeyDown(KeyEventArgs e);
    }
}
