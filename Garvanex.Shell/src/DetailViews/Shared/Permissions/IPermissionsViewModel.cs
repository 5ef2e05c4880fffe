/*
 * Declares a permissions view model: a bindable resource list with one selected resource, bindable
 * lists of verbs and selected verbs, a per-resource selection query, and events raised for
 * selection and state changes.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions {
    using System;
    using System.ComponentModel;
    using CentralServer;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Utililities;

    public interface IPermissionsViewModel : ICommandViewModel {
        IResource SelectedResource { get; set; }
        event EventHandler SelectedResourceChanged;
        event EventHandler StateChanged;

        BindingList<IResource> Resources { get; }
        BindingList<ILookupEntry> Verbs { get; }
        BindingList<ILookupEntry> SelectedVerbs { get; }

        bool GetIsSelected(IResource resource);
    }
}
