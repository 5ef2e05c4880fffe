/*
 * Switches the window that holds the attached element between normal and maximized on a
 * left-button double click, listening to MouseLeftButtonDown only while attached.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace NORVITRA.Controls.Behaviors {
    public class MaximizeRestoreWindowBehavior : Behavior<FrameworkElement> {
        protected override void OnAttached() {
            base.OnAttached();

            this.AssociatedObject.MouseLeftButtonDown += this.OnMouseLeftButtonDown;
        }
        protected override void OnDetaching() {
            if (this.AssociatedObject != null) {
                this.AssociatedObject.MouseLeftButtonDown -= this.OnMouseLeftButtonDown;
            }

            base.OnDetaching();
        }

        void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            Window parentWindow = Window.GetWindow(this.AssociatedObject);
            if (parentWindow == null) return;

            // The first press of a double click arrives with ClickCount 1 and is ignored; the
            // second arrives with 2 and toggles.
            if (e.ClickCount < 2) return;

            // Any state other than Normal, Minimized included, becomes Normal; only Normal becomes
            // Maximized.
            parentWindow.WindowState = parentWindow.WindowState == WindowState.Normal ? WindowState.Maximized : WindowState.Normal;
        }
    }
}
