/*
 * Code-behind for the main window. It is its own DataContext, so the XAML can bind the minimize
 * and close commands defined here.
 */
using Microsoft.TeamFoundation.MVVM;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using CSM.Common.Extensions;

namespace WatermarkValidator
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            MinimizeCommand = new RelayCommand(OnMinimizeCommand);
            CloseCommand = new RelayCommand(OnCloseCommand);
            DataContext = this;
        }

        public ICommand MinimizeCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }

        private void OnMinimizeCommand() { WindowState = WindowState.Minimized; }
        private void OnCloseCommand() { Close(); }
    }
}
