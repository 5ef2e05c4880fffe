using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
  /// <summary>
  /// Detail view for external services
  /// </summary>
  public partial class ExternalServiceDetailView : DetailPageView
  {
    ExternalServiceDetailViewModel _viewModel;

    /// <inheritdoc />
    public ExternalServiceDetailView()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Sets and gets ViewModel.
    /// </summary>
    public override object ViewModel
    {
      get { return _viewModel; }
      // Throws InvalidCastException for any other view model type; null is accepted and only fails
      // later when bindings are made.
      set { _viewModel = (ExternalServiceDetailViewModel)value; }
    }

    /// <summary>
    /// Called when the control is too be loaded. Performs control bindings.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(EventArgs e)
    {
      // The designer host instantiates this control without a view model, so binding is skipped
      // here; base.OnLoad is skipped too.
      if (DesignMode)
      {
        return;
      }

      base.OnLoad(e);
      BindViewModel();
    }

    /// <summary>
    /// Binds the view model to the view.
    /// </summary>
    private void BindViewModel()
    {
      // Title is two-way and pushed on every keystroke, so validation errors update while typing.
      ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.AddOneWayBinding(_externalServiceGroup.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.ExternalServiceGroupName);
      ControlBindings.AddOneWayBinding(_externalServiceGroup.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.ExternalServiceGroupImage);
      ControlBindings.AddCommandBinding(_externalServiceGroup.GarvanexIconTextEditButton.SimpleButton, _viewModel.SelectExternalServiceGroupCommand);


      // Registered after the bindings so errors from the view model's validation rules show on the
      // bound editors.
      ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
    }
  }
}
