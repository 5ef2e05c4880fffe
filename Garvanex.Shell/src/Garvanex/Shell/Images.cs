// The shell's icons as its views name them (Garvanex.Shell.Images): the shell's icon table
// (Garvanex.Shell.Properties.Images, placeholder art).
namespace Garvanex.Shell {
    public class Images : Garvanex.Shell.Properties.Images {
    }
}
