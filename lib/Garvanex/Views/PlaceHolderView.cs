using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Views
{
    /// <summary>
    /// A place in a view where another view is shown for a view model: when ViewModel is set, ViewModelBinding lets the
    /// owner pick the control (Control), which then fills the place holder.
    /// </summary>
    public class PlaceHolderView : GarvanexXtraView
    {
        private Control _control;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control Control
        {
            get { return _control; }
            set
            {
                if (ReferenceEquals(_control, value)) return;
                if (_control != null && Controls.Contains(_control)) Controls.Remove(_control);
                _control = value;
                if (_control != null)
                {
                    _control.Dock = DockStyle.Fill;
                    Controls.Add(_control);
                }
            }
        }
    }
}
