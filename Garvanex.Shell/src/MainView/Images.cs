// The main window's icons (AboutView's designer names this class): the shell's icon table
// (Garvanex.Shell.Properties.Images, placeholder art).
namespace Garvanex.Shell.Views.MainView {
    public class Images : Garvanex.Shell.Properties.Images {
    }
}
