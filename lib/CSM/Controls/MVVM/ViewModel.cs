using CSM.Common;

namespace CSM.Controls.MVVM
{
    /// <summary>
    /// Base of the CSM view models: a page, group or item shown by a view, with the title, name
    /// and icon key the view displays.
    /// </summary>
    public abstract class ViewModel : NotifyPropertyChanged
    {
        private string _title;
        private string _name;
        private string _icon;

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        /// <summary>
        /// Resource key of the icon the view shows; empty for none.
        /// </summary>
        public string Icon
        {
            get { return _icon; }
            set { SetProperty(ref _icon, value); }
        }
    }
}
