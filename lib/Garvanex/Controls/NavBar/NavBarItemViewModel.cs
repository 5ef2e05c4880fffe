/*
 * Holds what a navigation bar shows for one entry: what it selects, its caption, image,
 * visibility, enabled state, colour, owning group and notification badge. Each setter goes through
 * the base class's SetProperty so the bar is told of the change. The group is only referenced, so
 * several entries may point at the same one.
 */
using System.Drawing;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.NavBar
{
    /// <summary>The view model of a navigation bar entry; the bar follows its changes (text, visibility, state).</summary>
    public class NavBarItemViewModel : NotifyPropertyChangedBase, INavBarItem
    {
        private object _value;
        private string _text;
        private Image _image;
        /// <summary>
        /// Visible and enabled by default, so a bare new entry is shown and can be chosen.
        /// </summary>
        private bool _isVisible = true;
        private bool _isEnabled = true;
        private Color? _foreColor;
        private INavBarGroup _group;
        /// <summary>
        /// The notification starts hidden and without text; its text and its visibility are set
        /// separately.
        /// </summary>
        private bool _isNotificationVisible;
        private string _notification;

        public object Value
        {
            get { return _value; }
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

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value, "IsEnabled"); }
        }

        public Color? ForeColor
        {
            get { return _foreColor; }
            set { SetProperty(ref _foreColor, value, "ForeColor"); }
        }

        public INavBarGroup Group
        {
            get { return _group; }
            // The name string passed to SetProperty must match the property's name, since
            // PropertyChanged listeners match on it.
            set { SetProperty(ref _group, value, "Group"); }
        }

        public bool IsNotificationVisible
        {
            get { return _isNotificationVisible; }
            set { SetProperty(ref _isNotificationVisible, value, "IsNotificationVisible"); }
        }

        public string Notification
        {
            get { return _notification; }
            set { SetProperty(ref _notification, value, "Notification"); }
        }
    }
}
