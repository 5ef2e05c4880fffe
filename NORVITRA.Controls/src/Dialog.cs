/*
 * Puts a view and its view model into a fixed-size window centred on its owner, or on the screen
 * when there is none. When the view model is a DialogViewModel, a set DialogResult is copied onto
 * the window. The handler is removed on Closed, so the view model's event stops referencing the
 * window.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace NORVITRA.Controls
{
    /// <summary>
    /// Modal window that shows a view bound to its view model. The title follows the view model's Title, and the
    /// window closes when a DialogViewModel sets its DialogResult.
    /// </summary>
    public class Dialog : Window
    {
        public Dialog(Window owner, object view, object viewModel)
        {
            if (owner != null)
            {
                Owner = owner;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            DataContext = viewModel;
            Content = view;
            // The binding has no explicit source, so it resolves against the DataContext set just
            // above.
            SetBinding(TitleProperty, new Binding("Title"));

            // Any other view model still gets the title binding, but it cannot close the window
            // this way.
            var notifier = viewModel as DialogViewModel;
            if (notifier != null)
            {
                notifier.PropertyChanged += OnViewModelPropertyChanged;
                Closed += (sender, args) => notifier.PropertyChanged -= OnViewModelPropertyChanged;
            }
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "DialogResult")
            {
                return;
            }

            bool? result = ((DialogViewModel)sender).DialogResult;
            // A null result is ignored, so clearing the value does not close the window. The
            // IsVisible check skips the assignment before the window is shown or after it has
            // closed.
            if (result.HasValue && IsVisible)
            {
                DialogResult = result;
            }
        }
    }
}
