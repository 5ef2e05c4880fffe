// The shell's icons as the grid selector's designer names them (global::Images): the shell's icon table
// (Garvanex.Shell.Properties.Images, placeholder art).
public class Images : Garvanex.Shell.Properties.Images
{
}
