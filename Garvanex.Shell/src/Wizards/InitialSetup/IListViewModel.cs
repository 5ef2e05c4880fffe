/*
 * Exposes a Windows Forms BindingSource for list controls to bind to.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup {
    using System.Windows.Forms;

    public interface IListViewModel {
        BindingSource ItemsSource { get; }
    }
}
