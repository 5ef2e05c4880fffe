using System.Windows.Forms;

namespace Garvanex.Infrastructure.Tools
{
    /// <summary>
    /// A dialog with a "don't show again" choice: its answer can be remembered under Id and, next time, applied
    /// without showing it.
    /// </summary>
    public interface IDefaultDialogResultProvider
    {
        /// <summary>The dialog's key in the remembered answers; null when it remembers nothing.</summary>
        string Id { get; }

        /// <summary>True when the user asked not to be shown this dialog again.</summary>
        bool IsBypass { get; }

        DialogResult DialogResult { get; }

        /// <summary>Takes a remembered answer; false when the dialog must be shown anyway.</summary>
        bool Apply(DialogResult dialogResult);
    }
}
