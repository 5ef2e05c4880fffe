using System.Windows.Controls;

namespace NORVITRA.Application.Dialogs
{
  /// <summary>
  /// Interaction logic for AgreementInfoView.xaml
  /// </summary>
  public partial class AgreementInfoView : UserControl
  {
    public AgreementInfoView()
    {
      InitializeComponent();
    }
  }
}
