/*
 * Edit form for an action that activates a PTZ preset. The constructor prepares the priority
 * lookup, and OnBindViewModel wires each control to the view model: the title is bound both ways,
 * the target and its change button one way, and the preset and priority lookups both ways. The
 * reload link is tied to the server load command. Preset choices arrive asynchronously, so the
 * view listens for DataReceived and rebinds the preset lookup whenever the view model refills its
 * list.
 */
using System;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Infrastructure.Bindings.Commands;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.ViewModels.DetailViewModels.Actions;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
  public partial class ActivatePtzPresetActionDetailView : ActionDetailView
  {
    /// <summary>
    /// Built in the constructor because the priority list never changes, while the preset manager
    /// is built only in OnBindViewModel, once a view model exists.
    /// </summary>
    private readonly RepositoryItemLookUpEditManager _ptzPriorityManager;
    private RepositoryItemLookUpEditManager _ptzManager;
  

    public ActivatePtzPresetActionDetailView()
    {
      InitializeComponent();

      _ptzPriority.LookUpEdit.Properties.FormatForLookupEntry();

      _ptzPriorityManager = new RepositoryItemLookUpEditManager(_ptzPriority.LookUpEdit.Properties); 
     }

    private ActivatePtzPresetActionDetailViewModel _viewModel;

    public override object ViewModel { 
      get
      {
        return _viewModel;
      }
      set
      {
        // A view model of any other type makes this cast throw.
        _viewModel = (ActivatePtzPresetActionDetailViewModel) value;
      }
    }

    protected override void OnBindViewModel()
    {
      ControlBindings.AddBinding<GarvanexTextEdit, string, ActivatePtzPresetActionDetailViewModel, string>(_title.TextEdit, 
        x => x.Text, _viewModel, x => x.Title, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

      ControlBindings.AddOneWayBinding<GarvanexIconTextEdit, string, ActivatePtzPresetActionDetailViewModel, string>(
        _target.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.TargetTitle, false);
      
      ControlBindings.AddOneWayBinding<GarvanexIconTextEdit, object, ActivatePtzPresetActionDetailViewModel, System.Drawing.Image>(
        _target.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.TargetImage, false);

      ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton,
        _viewModel.ChangeTargetCommand, BindingOptions.OneWay);

      _viewModel.DataReceived += ViewModel_DataReceived;
      // While the stored preset is not among the loaded presets, as before the server answers, the
      // lookup shows the stored preset title instead of a blank, and an empty key shows the None
      // text.
      _ptzManager = _ptz.LookUpEdit.Properties
        .BindLookupEditSource(_viewModel.PtzPresets)
        .HandleEmpty(string.Empty, Resources.None)
        .HandleNotInList(_viewModel.PtzPresetTitle);

      // Keeps that fallback text in step when the preset title changes, for example after a new
      // target clears the preset.
      ControlBindings.AddActionBinding(this, _viewModel, x => x.PtzPresetTitle,
        (view, model) => _ptzManager.HandleNotInList(model.PtzPresetTitle));

      ControlBindings.AddBinding<GarvanexLookupEdit, object, ActivatePtzPresetActionDetailViewModel, string>(_ptz.LookUpEdit,
        x => x.EditValue, _viewModel, x => x.PtzPresetId, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.AddBinding<GarvanexLookupEdit, bool, ActivatePtzPresetActionDetailViewModel, bool>(_ptz.LookUpEdit,
        x => x.Enabled, _viewModel, x => x.IsPtzEditable, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

      ControlBindings.AddCommandBinding(_reload, _viewModel.LoadServerDataCommand, BindingOptions.OneWay);
      ControlBindings.AddBinding<GarvanexSimpleButton, bool, ActivatePtzPresetActionDetailViewModel, bool>(_reload,
        x => x.Visible, _viewModel, x => x.HasServer, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

      _ptzPriorityManager.BindLookupEditSource(_viewModel.PtzPriorities);
      _ptzPriorityManager.HandleNotInList(null); 
      _ptzPriorityManager.NotInList += PtzPriorityManagerNotInList;

      ControlBindings.AddBinding<GarvanexLookupEdit, object, ActivatePtzPresetActionDetailViewModel, int>(_ptzPriority.LookUpEdit,
        x => x.EditValue, _viewModel, x => x.PtzPriority, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
    }

    /// <summary>
    /// Priority values outside the 0 to 10 list still display, as their number in text.
    /// </summary>
    private void PtzPriorityManagerNotInList(object sender, RepositoryItemLookUpEditManager.NotInListEventArgs e)
    {
      e.DisplayText = e.Value.ToString();
    }

    /// <summary>
    /// The view model's preset list is a plain List that is cleared and refilled in place without
    /// change notices, so the lookup is rebound to show the new entries.
    /// </summary>
    private void ViewModel_DataReceived(object sender, EventArgs e)
    {
      _ptzManager.BindLookupEditSource(_viewModel.PtzPresets);
    }
  }
}
