/*
 * Lets a type expose a MembershipViewModel through one read-only property.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.Groups {
    public interface IMembershipViewModelProvider {
        MembershipViewModel MembershipViewModel { get; }
    }
}
