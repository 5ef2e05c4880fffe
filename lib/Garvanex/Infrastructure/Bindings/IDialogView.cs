using System.Windows.Forms;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view that can be hosted in a ViewDialog: it gives the dialog its view model and the
    /// buttons Enter and Escape press.
    /// </summary>
    public interface IDialogView : IView
    {
        IDialogViewModel DialogViewModel { get; }

        IButtonControl AcceptButton { get; }

        IButtonControl CancelButton { get; }
    }
}
