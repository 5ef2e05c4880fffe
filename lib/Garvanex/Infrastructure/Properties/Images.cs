using System.Drawing;

namespace Garvanex.Infrastructure.Properties
{
    /// <summary>
    /// The framework's own pictures. The art is not part of the sources, so each is a blank, transparent picture
    /// of the size its name gives.
    /// </summary>
    public static class Images
    {
        public static Bitmap icon_32_alert
        {
            get { return new Bitmap(32, 32); }
        }
    }
}
