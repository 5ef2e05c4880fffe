/*
 * Collects a ticket number. OK appends a ProblemDescription holding it to the collection passed in
 * and sets DialogResult to true; Cancel sets false and adds nothing. The collection belongs to the
 * caller, so the caller sees the new entry after the dialog closes.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Microsoft.TeamFoundation.MVVM;
using NORVITRA.Application.Classes;
using NORVITRA.Application.Properties;
using NORVITRA.Controls;

namespace NORVITRA.Application.Dialogs
{
  /// <summary>
  /// Refers the report to an existing ticket: OK adds a problem description that carries only the ticket
  /// number, which then serves as its title.
  /// </summary>
  public class AddTicketViewModel : DialogViewModel
  {
    /// <summary>
    /// Owned by the caller; this class only appends to it.
    /// </summary>
    private readonly ObservableCollection<ProblemDescription> _problemsDescription;
    private string _ticketNumber;

    public AddTicketViewModel(ObservableCollection<ProblemDescription> problemsDescription)
    {
      _problemsDescription = problemsDescription;
      Title = Resources.DIALOG_TITLE_AddTicket;
      // OK is enabled only when CanOkCommand finds a non-blank TicketNumber, so a value of only
      // spaces keeps it disabled.
      OkCommand = new RelayCommand(OnOkCommand, CanOkCommand);
      CancelCommand = new RelayCommand(OnCancelCommand);
    }

    public ICommand OkCommand { get; private set; }
    public ICommand CancelCommand { get; private set; }

    public string TicketNumber
    {
      get { return _ticketNumber; }
      set { SetProperty(ref _ticketNumber, value); }
    }

    private bool CanOkCommand(object obj)
    {
      return !string.IsNullOrWhiteSpace(TicketNumber);
    }

    private void OnOkCommand(object obj)
    {
      // Trim drops surrounding blanks, so " 4711 " is stored as "4711". This relies on
      // CanOkCommand having passed, because a null TicketNumber would throw at Trim.
      _problemsDescription.Add(new ProblemDescription { TicketNumber = TicketNumber.Trim() });
      DialogResult = true;
    }

    private void OnCancelCommand(object obj)
    {
      DialogResult = false;
    }
  }
}
