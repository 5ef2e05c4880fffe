using System.Drawing;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view that chooses its own first size when a dialog is made for it.
    /// </summary>
    public interface IInitializeView
    {
        void InitializeView(Size proposedSize, Size maximumSize);

        Size InitialSize { get; }
    }
}
