/*
 * Declares a resource picker view model: a bindable Resources list, add and remove commands,
 * selection set through SelectLeft or SelectRight with index lists, and GetIsSelected to read it
 * back by index.
 */
namespace Garvanex.Shell.Views.Common {
    using System.Collections.Generic;
    using System.ComponentModel;
    using CentralServer;
    using Garvanex.Infrastructure.Bindings.Commands;

    public interface IResourceSelectorViewModel {
        BindingList<IResource> Resources { get; }
        ICommand AddCommand { get; }
        ICommand RemoveCommand { get; }

        bool GetIsSelected(int index);
        void SelectLeft(IList<int> indexes);
        void SelectRight(IList<int> indexes);
    }
}
