/*
 * Defines the settings dialog shell. The constructor sets the caption from resources, and
 * IconBitmap returns the icon_16_details image each time it is read.
 */
namespace Garvanex.Shell.Views.MainView.Settings
{
    using System.Drawing;

    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Properties;

    public class SettingsDialogViewModel : MultiPageDialogViewModel
    {
        public SettingsDialogViewModel()
        {
            Caption = Resources.SettingsViewModel_Caption;
        }

        /// <summary>
        /// Gets an icon bitmap for the view.
        /// </summary>
        public override Bitmap IconBitmap
        {
            get
            {
                return Garvanex.Shell.Images.icon_16_details;
            }
        }
    }

}
