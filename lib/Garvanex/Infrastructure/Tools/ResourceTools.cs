using System.Windows.Forms;
using Garvanex.Controls;

namespace Garvanex.Infrastructure.Tools
{
    /// <summary>Fills the product tokens ([ProductName]...) in the texts of a window and all its controls.</summary>
    public static class ResourceTools
    {
        public static void ParseControl(Control control)
        {
            if (!string.IsNullOrEmpty(control.Text))
                control.Text = control.Text.ToUi();
            foreach (Control child in control.Controls)
                ParseControl(child);
        }
    }
}
