using System.Drawing;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    /// <summary>
    /// Represents search log entry detail grid view model
    /// </summary>
    public class AuditEntryDetailDialogViewModel : DialogViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuditEntryDetailDialogViewModel"/> class.
        /// </summary>
        public AuditEntryDetailDialogViewModel(AuditEntryDetailViewModel auditEntryDetailViewModel)
        {
            // The caption is copied once here, so later changes to the detail view model do not
            // update it. Its getter reads the current journal item, so that item must be set
            // before this dialog is built.
            Caption = auditEntryDetailViewModel.Caption;
            AuditEntryDetailViewModel = auditEntryDetailViewModel;

            // OK is the only command; it is registered together with the other dialog commands.
            OkCommand = new HardCommand(ExecuteOkCommand);
            RegisterCommand(OkCommand);
        }

        /// <summary>
        ///  Gets a bitmap to associate with the dialog.
        /// </summary>
        /// <remarks>
        /// Gets the sub category <see cref="Bitmap"/> to be used form the <see cref="ImageType"/> category search log description
        /// </remarks>
        public override Bitmap IconBitmap { get { return (Bitmap)ImageHelper.GetImage16(ImageType.LogEntry); } }

        public AuditEntryDetailViewModel AuditEntryDetailViewModel { get; private set; }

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
