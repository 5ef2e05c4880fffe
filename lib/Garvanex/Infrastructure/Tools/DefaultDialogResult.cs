using System;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Tools
{
    /// <summary>A remembered answer of a dialog, by the dialog's Id.</summary>
    [Serializable]
    public class DefaultDialogResult
    {
        public string Id { get; set; }

        public DialogResult DialogResult { get; set; }
    }
}
