/*
 * Wizard window whose optional constructor argument becomes its DataContext after the XAML
 * components load.
 */
using System.Windows;

namespace NORVITRA.Application
{
  /// <summary>
  /// Interaction logic for WizardContainer.xaml
  /// </summary>
  public partial class WizardContainer : Window
  {
    public WizardContainer()
    {
      InitializeComponent();
    }

    public WizardContainer(object viewModel = null):this()
    {
      DataContext = viewModel;
    }
  }
}
