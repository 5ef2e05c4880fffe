using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Controls.Helpers
{
    /// <summary>Shows that an editor's value differs from the stored one: its text takes UiGlobals.UpdatedFieldColor.</summary>
    public static class ChangedFieldMarker
    {
        public static void Apply(Control editor, bool isChanged)
        {
            var color = isChanged ? UiGlobals.UpdatedFieldColor : Color.Empty;
            editor.ForeColor = color;
            foreach (Control child in editor.Controls)
                child.ForeColor = color;
        }
    }
}
