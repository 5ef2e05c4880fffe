using System.Windows.Input;
using Microsoft.TeamFoundation.MVVM;
using NORVITRA.Controls;

namespace NORVITRA.Application.Dialogs
{
  /// <summary>
  /// Shows the agreement text the user accepts on the welcome page; Close ends the dialog.
  /// </summary>
  public class AgreementInfoViewModel : DialogViewModel
  {
    public AgreementInfoViewModel(string title)
    {
      Title = title;
      CloseCommand = new RelayCommand(OnCloseCommand);
    }

    public ICommand CloseCommand { get; private set; }

    private void OnCloseCommand(object obj)
    {
      DialogResult = true;
    }
  }
}
