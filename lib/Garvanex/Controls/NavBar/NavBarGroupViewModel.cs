/*
 * Holds a navigation bar group's value, caption, image, visibility and caption colour, and passes
 * every change through the base class's SetProperty so a bound bar can follow it. ForeColor is
 * reachable only through this class, not through INavBarGroup.
 */
using System.Drawing;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.NavBar
{
    /// <summary>The view model of a navigation bar group.</summary>
    public class NavBarGroupViewModel : NotifyPropertyChangedBase, INavBarGroup
    {
        private object _value;
        private string _text;
        private Image _image;
        /// <summary>
        /// Starts true, so a new group is shown until told otherwise.
        /// </summary>
        private bool _isVisible = true;
        private Color? _foreColor;

        public object Value
        {
            get { return _value; }
            // The name passed must equal the property's name, since PropertyChanged listeners
            // match on it.
            set { SetProperty(ref _value, value, "Value"); }
        }

        public string Text
        {
            get { return _text; }
            set { SetProperty(ref _text, value, "Text"); }
        }

        public Image Image
        {
            get { return _image; }
            set { SetProperty(ref _image, value, "Image"); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetProperty(ref _isVisible, value, "IsVisible"); }
        }

        /// <summary>The caption colour, or null for the bar's own.</summary>
        public Color? ForeColor
        {
            get { return _foreColor; }
            set { SetProperty(ref _foreColor, value, "ForeColor"); }
        }
    }
}
