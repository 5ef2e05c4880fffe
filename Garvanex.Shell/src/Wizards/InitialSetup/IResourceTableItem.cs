/*
 * Initial setup table row data: an ImageType icon and a title.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup {
    using Garvanex.Data;

    public interface IResourceTableItem {
        ImageType ImageType { get; }
        string Title { get; }
    }
}
