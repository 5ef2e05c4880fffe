namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    using System.IO;
    using Garvanex.Infrastructure;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Shell.Views.MainView.SystemUpgrade;
    using Garvanex.Shell;
    using System.Drawing;

    /// <summary>
    /// Represents the File Locations Dialog
    /// </summary>
#pragma warning disable 414
    public class FileLocationsDialogViewModel : MultiPageDialogViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileLocationsDialogViewModel"/> class
        /// </summary>
        public FileLocationsDialogViewModel() : base()
        {
            // The caption comes from the resource file, so it follows the localized resources.
            this.Caption = Properties.Resources.FileLocationsDialogViewModel_Caption;
        }

        /// <summary>
        /// Gets the icon bitmap
        /// </summary>
        public override Bitmap IconBitmap
        {
            // This overrides the base dialog icon with the shared directory image.
            get { return Images.icon_16_directory; }
        }
    }
}
