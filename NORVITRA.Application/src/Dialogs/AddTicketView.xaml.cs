using System.Windows.Controls;

namespace NORVITRA.Application.Dialogs
{
  /// <summary>
  /// Interaction logic for AddTicketView.xaml
  /// </summary>
  public partial class AddTicketView : UserControl
  {
    public AddTicketView()
    {
      InitializeComponent();
    }
  }
}
