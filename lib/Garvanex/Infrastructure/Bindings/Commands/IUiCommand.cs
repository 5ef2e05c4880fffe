using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>A command that also carries the text of the button or menu item that runs it (a change is notified).</summary>
    public interface IUiCommand : ICommand, INotifyPropertyChanged
    {
        string Text { get; }
    }
}
