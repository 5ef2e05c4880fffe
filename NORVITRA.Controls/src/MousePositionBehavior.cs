/*
 * Tracks the pointer over the attached element and stores its latest position, relative to that
 * element, in a read-only dependency property on the behavior, refreshed on each preview mouse
 * move.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace NORVITRA.Controls.Behaviors {
    public class MousePositionBehavior : Behavior<UIElement> {
        /// <summary>
        /// The key stays private so only this class can set the value, while outside code reads the
        /// public property, which starts at (0, 0).
        /// </summary>
        private static readonly DependencyPropertyKey MousePositionPropertyKey =
            DependencyProperty.RegisterReadOnly("MousePosition",
                typeof(Point),
                typeof(MousePositionBehavior),
                new FrameworkPropertyMetadata(new Point(0, 0)));

        public static readonly DependencyProperty MousePositionProperty =
            MousePositionPropertyKey.DependencyProperty;

        /// <summary>
        /// The value is stored on the behavior itself, so bindings to the behavior observe it.
        /// </summary>
        public Point MousePosition {
            get { return (Point)this.GetValue(MousePositionProperty); }
            private set { this.SetValue(MousePositionPropertyKey, value); }
        }

        protected override void OnAttached() {
            base.OnAttached();

            this.AssociatedObject.PreviewMouseMove += this.AssociatedObject_PreviewMouseMove;
        }

        void AssociatedObject_PreviewMouseMove(object sender, MouseEventArgs e) {
            // Preview events tunnel, so the position updates even when a child handles the move; a
            // pointer 10 pixels right and 5 down from the element's top-left corner gives (10, 5).
            Point point = e.GetPosition(this.AssociatedObject);
            this.MousePosition = point;
        }

        protected override void OnDetaching() {
            this.AssociatedObject.PreviewMouseMove -= this.AssociatedObject_PreviewMouseMove;
            base.OnDetaching();
        }
    }
}
