using System.Drawing;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    /// <summary>
    /// Represents ArchiveStats entry detail grid view model
    /// </summary>
    public class ArchiveStatsEntryDetailDialogViewModel : DialogViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArchiveStatsEntryDetailDialogViewModel"/> class.
        /// </summary>
        public ArchiveStatsEntryDetailDialogViewModel(ArchiveStatsEntryDetailViewModel archiveStatsEntryDetailViewModel)
        {
            // The caption is copied once here, so later changes to the detail view model do not
            // update it.
            Caption = archiveStatsEntryDetailViewModel.Caption;
            this.ArchiveStatsEntryDetailViewModel = archiveStatsEntryDetailViewModel;

            // OK is the only command; it is registered together with the other dialog commands.
            OkCommand = new HardCommand(ExecuteOkCommand);
            RegisterCommand(OkCommand);
        }

        /// <summary>
        ///  Gets a bitmap to associate with the dialog.
        /// </summary>
        /// <remarks>
        /// Gets the sub category <see cref="Bitmap"/> to be used form the <see cref="ImageType"/> category ArchiveStats search log description
        /// </remarks>
        public override Bitmap IconBitmap { get { return (Bitmap)ImageHelper.GetImage16(ImageType.VideoChannel); } }

        public ArchiveStatsEntryDetailViewModel ArchiveStatsEntryDetailViewModel { get; private set; }

        public ICommand OkCommand { get; private set; }

        #region [  Executes  ]

        /// <summary>
        /// Overridable. The base behaviour closes the dialog with a true result.
        /// </summary>
        protected virtual void ExecuteOkCommand()
        {
            Close(true);
        }

        #endregion
    }
}
