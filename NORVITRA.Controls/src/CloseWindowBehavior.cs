/*
 * Closes the window that holds the button when the button is clicked, hooking Click while the
 * behavior is attached and unhooking it on detach.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace NORVITRA.Controls.Behaviors {
    public class CloseWindowBehavior : Behavior<Button> {
        protected override void OnAttached() {
            base.OnAttached();
            this.AssociatedObject.Click += this.OnClick;
        }
        protected override void OnDetaching() {
            if (this.AssociatedObject != null) {
                this.AssociatedObject.Click -= this.OnClick;
            }

            base.OnDetaching();
        }

        void OnClick(object sender, RoutedEventArgs e) {
            // GetWindow gives null when the button is not inside a window, and the close is then
            // skipped.
            Window window = Window.GetWindow(this.AssociatedObject);
            window?.Close();
        }
    }
}
