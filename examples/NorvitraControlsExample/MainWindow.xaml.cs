using System.Windows;
using NORVITRA.Controls;

namespace NorvitraControlsExample
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        // The Dialog takes its title from the view model and closes when the view sets the view model's DialogResult.
        private void OnOpenDialog(object sender, RoutedEventArgs e)
        {
            var viewModel = new DialogViewModel { Title = "Example dialog" };
            bool? result = new Dialog(this, new QuestionView(), viewModel).ShowDialog();
            DialogResultText.Text = "Dialog result: " + result;
        }
    }
}
