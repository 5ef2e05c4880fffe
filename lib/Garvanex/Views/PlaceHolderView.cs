using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Views
{
    /// <summary>
    /// A place in a view for a view chosen at run time: the owner listens to ViewModelBinding/ViewModelUnbinding,
    /// makes the view for the new view model and sets it as <see cref="Control"/>, which then fills the place.
    /// </summary>
    public class PlaceHolderView : GarvanexXtraView
    {
        private Control _control;

        /// <summary>The hosted view; setting another one removes the one before.</summary>
        public Control Control
        {
            get { return _control; }
            set
            {
                if (ReferenceEquals(_control, value))
                {
                    return;
                }
                SuspendLayout();
                if (_control != null)
                {
                    Controls.Remove(_control);
                }
                _control = value;
                if (_control != null)
                {
                    _control.Dock = DockStyle.Fill;
                    Controls.Add(_control);
                }
                ResumeLayout(true);
            }
        }
    }
}
