// The shell's icons as the grid selector's designer names them (global::Images); they live in the shell's icon
// table (Garvanex.Shell.Properties.Images.resx, placeholder art).
using System.Globalization;
using System.Resources;

public class Images
{
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    public static ResourceManager ResourceManager
    {
        get
        {
            if (resourceMan == null)
            {
                resourceMan = new ResourceManager("Garvanex.Shell.Properties.Images", typeof(Images).Assembly);
            }
            return resourceMan;
        }
    }

    public static CultureInfo Culture
    {
        get { return resourceCulture; }
        set { resourceCulture = value; }
    }

    public static System.Drawing.Bitmap icon_16_delete
    {
        get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_delete", resourceCulture); }
    }

    public static System.Drawing.Bitmap icon_16_details
    {
        get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_16_details", resourceCulture); }
    }
}
