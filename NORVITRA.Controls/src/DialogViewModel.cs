using NORVITRA.Controls.Common;

namespace NORVITRA.Controls
{
    /// <summary>
    /// View model of a Dialog: Title becomes the window title, and setting DialogResult closes the Dialog with
    /// that result.
    /// </summary>
    public class DialogViewModel : NotifyPropertyChanged
    {
        private string _title;
        private bool? _dialogResult;

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public bool? DialogResult
        {
            get { return _dialogResult; }
            set { SetProperty(ref _dialogResult, value); }
        }
    }
}
