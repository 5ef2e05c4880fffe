/*
 * Makes a styled scrolling container that can host one designated child, kept in Control. That
 * child's Dock always follows ControlDockStyle, and both setters reapply the dock style, so the
 * two properties can be set in either order.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A scrolling container with the product's style.</summary>
    public class GarvanexScrollableControl : XtraScrollableControl, IGarvanexControl
    {
        public GarvanexScrollableControl()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        private Control _control;
        private DockStyle _controlDockStyle = DockStyle.Top;

        /// <summary>The control the scroller shows; it is docked by ControlDockStyle and scrolls when larger.</summary>
        public Control Control
        {
            get { return _control; }
            set
            {
                _control = value;
                if (_control != null)
                {
                    // The Contains check stops a control that is already hosted from being added a
                    // second time.
                    if (!Controls.Contains(_control)) Controls.Add(_control);
                    _control.Dock = _controlDockStyle;
                }
            }
        }

        [DefaultValue(typeof(DockStyle), "Top")]
        public DockStyle ControlDockStyle
        {
            get { return _controlDockStyle; }
            set
            {
                _controlDockStyle = value;
                // With no child yet, the value is only stored and is applied when a control is
                // assigned later.
                if (_control != null) _control.Dock = value;
            }
        }
    }
}
