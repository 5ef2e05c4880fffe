using System.Windows.Controls;

namespace NORVITRA.Application.Views
{
  /// <summary>
  /// Interaction logic for Step0WelcomeView.xaml
  /// </summary>
  public partial class Step0WelcomeView : UserControl
  {
    /// <summary>
    /// Loads the XAML layout and must run before named elements are used.
    /// </summary>
    public Step0WelcomeView()
    {
      InitializeComponent();
    }
  }
}
