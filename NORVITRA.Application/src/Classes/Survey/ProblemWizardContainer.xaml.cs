using System.ComponentModel;
using System.Windows;

namespace NORVITRA.Application.Classes.Survey
{
  /// <summary>
  /// Window of the problem sub-wizard: shows the SurveyViewModel's current page and closes with the result
  /// the view model sets (DoneStep true, OnCancel false).
  /// </summary>
  public partial class ProblemWizardContainer : Window
  {
    private readonly SurveyViewModel _viewModel;

    public ProblemWizardContainer(SurveyViewModel viewModel)
    {
      InitializeComponent();
      _viewModel = viewModel;
      DataContext = viewModel;
      viewModel.PropertyChanged += OnViewModelPropertyChanged;
      Closed += (sender, args) => viewModel.PropertyChanged -= OnViewModelPropertyChanged;
    }

    private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "DialogResult" && _viewModel.DialogResult.HasValue && IsVisible)
      {
        DialogResult = _viewModel.DialogResult;
      }
    }
  }
}
