/*
 * Editor contract with two parameterless operations, Refresh and Accept.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel.Editors {
    public interface IEditor {
        void Refresh();
        void Accept();
    }
}
