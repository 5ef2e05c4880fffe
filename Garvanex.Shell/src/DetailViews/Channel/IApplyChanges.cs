/*
 * Declares ApplyChanges, which returns a bool to its caller.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel {
    public interface IApplyChanges {
        bool ApplyChanges();
    }
}
