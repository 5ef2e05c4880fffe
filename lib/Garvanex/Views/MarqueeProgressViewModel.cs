using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Views
{
    /// <summary>
    /// A wait dialog: a caption, a running marquee with a text, and (when IsCancellable) a Cancel button that
    /// closes it with IsCancelled set.
    /// </summary>
    public class MarqueeProgressViewModel : DialogViewModel
    {
        private string _marqueeText;
        private bool _isCancellable = true;
        private bool _isCancelled;

        public MarqueeProgressViewModel()
        {
            var cancel = new HardCommand(ExecuteCancelCommand, () => IsCancellable);
            CancelCommand = cancel;
            RegisterCommand(cancel);
        }

        public ICommand CancelCommand { get; private set; }

        public string MarqueeText
        {
            get { return _marqueeText; }
            set { SetProperty(ref _marqueeText, value, "MarqueeText"); }
        }

        public bool IsCancellable
        {
            get { return _isCancellable; }
            set
            {
                if (SetProperty(ref _isCancellable, value, "IsCancellable"))
                    NotifyCommands();
            }
        }

        /// <summary>True once the user cancelled the wait.</summary>
        public bool IsCancelled
        {
            get { return _isCancelled; }
            private set { SetProperty(ref _isCancelled, value, "IsCancelled"); }
        }

        private void ExecuteCancelCommand()
        {
            IsCancelled = true;
            Close(false);
        }
    }
}
