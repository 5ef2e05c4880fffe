namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions2
{
    using System.ComponentModel;
    using CentralServer;

    /// <summary>
    /// The permissions page of one user or group: the resources it may be given permissions on, split into those it
    /// has (or inherits from its groups) and the others, and the verbs of the selected resource.
    /// </summary>
    public interface IPermissions2ViewModel
    {
        IResource SelectedResource { get; set; }
        BindingList<IResource> Resources { get; }
        BindingList<PermissionGridItem> PermissionGridItems { get; }
        bool GetIsSelected(IResource resource);
        bool GetIsInherited(IResource resource);
    }
}
