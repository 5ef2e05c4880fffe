/*
 * Attached property that, when true on an element, marks that element selected through the
 * Selector IsSelected attached property whenever keyboard focus enters it or any descendant.
 * Setting it true subscribes one shared static handler to focus-within changes, and setting it
 * false removes that handler.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace NORVITRA.Controls.Behaviors {
    public class SelectOnFocusWithinBehavior {
        public static readonly DependencyProperty EnabledProperty =
            DependencyProperty.RegisterAttached("Enabled", typeof(bool), typeof(SelectOnFocusWithinBehavior),
                new UIPropertyMetadata(false, OnEnabledChanged));

        public static bool GetEnabled(DependencyObject obj) {
            return (bool)obj.GetValue(EnabledProperty);
        }

        public static void SetEnabled(DependencyObject obj, bool value) {
            obj.SetValue(EnabledProperty, value);
        }

        static void OnEnabledChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
            bool newValue = (bool)e.NewValue;

            // The property must be set on a UIElement, since any other object fails this cast.
            UIElement targetElement = (UIElement)sender;
            if (newValue) {
                targetElement.IsKeyboardFocusWithinChanged += OnTargetIsKeyboardFocusWithinChanged;
            } else {
                targetElement.IsKeyboardFocusWithinChanged -= OnTargetIsKeyboardFocusWithinChanged;
            }
        }

        static void OnTargetIsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e) {
            UIElement targetElement = (UIElement)sender;
            // Losing focus within does nothing, so leaving the element never clears its selection.
            if (targetElement.IsKeyboardFocusWithin)
                Selector.SetIsSelected(targetElement, true);
        }
    }
}
