/*
 * Base dialog control whose designer layout adds OK and Cancel buttons; the footer panel then
 * takes the global footer color.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using System.Windows.Forms;

namespace Garvanex.Shell.Views
{
    public partial class DialogControlBase : GarvanexXtraUserControl
    {
        #region Constructors

        public DialogControlBase()
        {
            InitializeComponent();
            _bottomPanel.BackColor = UiGlobals.FooterBackColor;
        }

        #endregion

    }
}
