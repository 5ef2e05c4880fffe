/*
 * Binds a detail editor for a digital-output control action to its view model. OnBindViewModel
 * wires the title two-way, the target caption and image one-way with a change-target command, and
 * two lookup lists (output and mode), plus a reload button. ViewModel must be set before
 * OnBindViewModel runs, because every binding reads _viewModel directly. The lookup managers are
 * built once, then refilled when the view model raises OutputsReloaded or ModesReloaded.
 */
using System;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Action
{
  /// <summary>
  /// Детальный вид действия
  /// </summary>
  public partial class ControlDigitalOutputActionDetailView : ActionDetailView
  {
    #region Менеджеры списков

    /// <summary>
    /// Assigned only in OnBindViewModel, and the reload handlers use them, so they are null until
    /// binding has run.
    /// </summary>
    private Garvanex.Controls.Helpers.LookupHelpers.RepositoryItemLookUpEditManager _modeManager;
    private Garvanex.Controls.Helpers.LookupHelpers.RepositoryItemLookUpEditManager _outputManager;

    #endregion // manager

    private ControlDigitalOutputActionDetailViewModel _viewModel;

    #region Конструкторы

    /// <summary>
    /// Конструктор без параметров
    /// </summary>
    public ControlDigitalOutputActionDetailView()
    {
      InitializeComponent();
    }

    #endregion // Конструкторы

    #region Публичные

    public override object ViewModel
    {
      get
      {
        return _viewModel;
      }
      set
      {
        // A view model of any other type throws InvalidCastException here.
        _viewModel = (ControlDigitalOutputActionDetailViewModel) value;
      }
    }

    #endregion // Публичные
    #region Переопределенные

    protected override void OnBindViewModel()
    {
      ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);

      ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.TargetTitle);
      ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.TargetImage);
      ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeTargetCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.SetButtonEnabled);

      _viewModel.OutputsReloaded += ViewModel_DataReceived;
      // An empty value is shown as a "none" entry. The current OutputTitle is passed so that an id
      // missing from Outputs still displays a caption.
      _outputManager = Garvanex.Controls.Helpers.LookupHelpers.BindLookupEditSource(_output.LookUpEdit.Properties, _viewModel.Outputs).HandleEmpty("", "none").HandleNotInList(_viewModel.OutputTitle);

      // Reapplies the not-in-list caption whenever OutputTitle changes, since the call above
      // captured only the title at bind time.
      ControlBindings.AddActionBinding(
        this, _viewModel, c => c.OutputTitle, 
        (view, model) => {
          _outputManager.HandleNotInList(model.OutputTitle);
        });
      ControlBindings.AddBinding(_output.LookUpEdit, x => x.EditValue, _viewModel, x => x.OutputId, DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.AddBinding(_output.LookUpEdit, x => x.Enabled, _viewModel, x => x.IsOutputEditable, DataSourceUpdateMode.OnPropertyChanged);

      _viewModel.ModesReloaded += ViewModel_ModesReloaded;
      // Same setup as the output lookup, fed from Modes and ModeTitle.
      _modeManager = Garvanex.Controls.Helpers.LookupHelpers.BindLookupEditSource(_mode.LookUpEdit.Properties, _viewModel.Modes).HandleEmpty("", "none").HandleNotInList(_viewModel.ModeTitle);

      ControlBindings.AddActionBinding(
        this, _viewModel, c => c.ModeTitle,
        (view, model) => {
          _modeManager.HandleNotInList(model.ModeTitle);
        });
      ControlBindings.AddBinding(_mode.LookUpEdit, x => x.EditValue, _viewModel, x => x.ModeId, DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.AddBinding(_mode.LookUpEdit, x => x.Enabled, _viewModel, x => x.IsModeEditable, DataSourceUpdateMode.OnPropertyChanged);

      // SetButtonEnabled makes enablement follow the command, while visibility follows HasServer
      // separately.
      ControlBindings.AddCommandBinding(_reload, _viewModel.GetObjectDataCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.SetButtonEnabled);
      ControlBindings.AddBinding(_reload, x => x.Visible, _viewModel, x => x.HasServer, DataSourceUpdateMode.OnPropertyChanged);
    }

    #endregion // Переопределенные

    #region Обработчики

    void ViewModel_ModesReloaded(object sender, EventArgs e)
    {
      // Refills the list through the manager built in OnBindViewModel rather than creating a new
      // one.
      _modeManager.BindLookupEditSource(_viewModel.Modes);
    }

    void ViewModel_DataReceived(object sender, EventArgs e)
    {
      // Handles OutputsReloaded, refilling the output lookup from the current Outputs.
      _outputManager.BindLookupEditSource(_viewModel.Outputs);
    }

    #endregion // Обработчики
  }
}
