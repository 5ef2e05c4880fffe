/*
 * Lets the user drag the window that holds the attached element by pressing the left mouse button
 * on that element.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace NORVITRA.Controls.Behaviors {
    public class MoveWindowBehavior : Behavior<FrameworkElement> {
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
            // DragMove needs the left button to be down, which holds inside this handler; the call
            // is skipped when the element has no window.
            parentWindow?.DragMove();
        }
    }
}
