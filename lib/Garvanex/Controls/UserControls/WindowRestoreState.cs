using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Garvanex.Controls.UserControls
{
    /// <summary>Where a window was and whether it was maximized, kept in the user's settings (XML).</summary>
    [Serializable]
    public class WindowRestoreState
    {
        public Rectangle Bounds { get; set; }

        public FormWindowState WindowState { get; set; }

        /// <summary>False until a window has stored its state once.</summary>
        [XmlIgnore]
        public bool IsSet
        {
            get { return !Bounds.IsEmpty; }
        }
    }
}
