using System.Windows;
using System.Windows.Controls;
using NORVITRA.Controls;

namespace NorvitraControlsExample
{
    /// <summary>
    /// The Dialog's view: its DataContext is the DialogViewModel, and an answer sets DialogResult, which closes the Dialog.
    /// </summary>
    public partial class QuestionView : UserControl
    {
        public QuestionView()
        {
            InitializeComponent();
        }

        private void OnYes(object sender, RoutedEventArgs e)
        {
            ((DialogViewModel)DataContext).DialogResult = true;
        }

        private void OnNo(object sender, RoutedEventArgs e)
        {
            ((DialogViewModel)DataContext).DialogResult = false;
        }
    }
}
