using System.Linq;
using System.Windows;

namespace CSM.Controls
{
    /// <summary>
    /// Message box owned by the window that shows a given view model, so view models can ask the
    /// user without holding a window.
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// owner is the view model whose window becomes the box's owner (the active window when no
        /// window shows it). details, when not empty, is shown under the text.
        /// </summary>
        public static MessageBoxResult Show(object owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon, string details)
        {
            string message = string.IsNullOrEmpty(details) ? text : text + "\n\n" + details;

            Window window = FindWindow(owner);
            return window != null
                ? System.Windows.MessageBox.Show(window, message, caption, button, icon)
                : System.Windows.MessageBox.Show(message, caption, button, icon);
        }

        private static Window FindWindow(object owner)
        {
            var application = Application.Current;
            if (application == null)
                return null;

            var windows = application.Windows.OfType<Window>().ToList();
            return windows.FirstOrDefault(w => owner != null && ReferenceEquals(w.DataContext, owner))
                ?? windows.FirstOrDefault(w => w.IsActive);
        }
    }
}
