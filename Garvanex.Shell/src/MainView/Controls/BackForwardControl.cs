/*
 * Hosts the Back and Forward image buttons laid out by InitializeComponent and adds no behavior of
 * its own.
 */
using System.Windows.Forms;

namespace Garvanex.Shell.Views.MainView.Controls
{
    public partial class BackForwardControl : UserControl
    {
        public BackForwardControl()
        {
            InitializeComponent();
        }
    }
}
