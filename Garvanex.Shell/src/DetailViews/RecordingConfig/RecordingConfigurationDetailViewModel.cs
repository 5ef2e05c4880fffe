/*
 * Backs the detail page for a recording configuration. Load copies the title, quotas, prerecording
 * interval and a controlling resource from the object into fields. The bound properties let the
 * user edit them under the validation rules set up in the constructor, and Save writes them back.
 * The controller is a recording profile or a schedule; the object stores it as two IDs. Load reads
 * the first non-zero ID, and Save sets one ID and zeroes the other. Load must run before Save,
 * because Save reads the properties that Load fills.
 */
namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
  using Garvanex.Infrastructure.Annotations;
  using Garvanex.Infrastructure.Bindings.Commands;
  using Garvanex.Shell.Helpers;
  using Garvanex.Shell.Properties;
  using Garvanex.Shell.Views.Common;
  using System;
  using System.Linq.Expressions;
  using System.Diagnostics.CodeAnalysis;
using CentralServer;

  public class RecordingConfigurationDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
  {
    private readonly HardCommand _changeControllerCommand;
    private IResource _controller;
    private double _maxAmount;
    private double _maxDuration;
    private int _prerecordingInterval;
    private ICSObject _resource;
    private string _title;
    public RecordingConfigurationDetailViewModel()
    {
      // Each rule names the property that shows the error, the object to test, the check and the
      // message. The title must contain at least one non-whitespace character.
      AddValidationRule(() => Title,
                        () => this,
                        x => !string.IsNullOrWhiteSpace(x.Title),
                        x => Resources.RecordingConfigurationDetailViewModel_TitleField_Error);

      // Zero passes each numeric check and only negative values are rejected, e.g. a prerecording
      // interval of -1 fails while 0 passes.
      AddValidationRule(() => PrerecordingInterval,
                        () => this,
                        x => x.PrerecordingInterval >= 0,
                        x => Resources.RecordingConfigurationDetailViewModel_PrerecordingIntervalField_Error);

      AddValidationRule(() => MaxAmount,
                        () => this,
                        x => x.MaxAmount >= 0,
                        x => Resources.RecordingConfigurationDetailViewModel_AmountQuotaField_Error);

      AddValidationRule(() => MaxDuration,
                        () => this,
                        x => x.MaxDuration >= 0,
                        x => Resources.RecordingConfigurationDetailViewModel_DurationQuotaField_Error);

      // The error is shown against ControllerTitle, the displayed property, while the check reads
      // Controller. Save depends on Controller being non-null.
      AddValidationRule(() => ControllerTitle,
                        () => this,
                        x => x.Controller != null,
                        x => Resources.RecordingConfigurationDetailViewModel_ControlledByField_Error);

      _changeControllerCommand = new HardCommand(ExecuteChangeControllerCommand);
    }

    public ICommand ChangeControllerCommand
    {
      get { return _changeControllerCommand; }
    }
    
    public IResource Controller
    {
      get { return _controller; }
      set
      {
        // The dependent notifications go out only when SetProperty reports a change.
        // ControllerTitle and ControllerImage are computed from _controller and have no setters of
        // their own.
        if (SetProperty(ref _controller, value))
        {
          UpdateState();
          OnPropertyChanged(() => ControllerTitle);
          OnPropertyChanged(() => ControllerImage);
        }
      }
    }

    public System.Drawing.Image ControllerImage
    {
      get { return _controller != null ? ImageHelper.GetImage16(_controller) : null; }
    }

    /// <summary>
    /// Title
    /// </summary>    
    public String ControllerTitle
    {
      get 
      { 
        // With no controller the title falls back to a placeholder resource string instead of a
        // resource title.
        return _controller != null 
               ? _controller.GetDisplayTitle() 
               : Resources.RecordingConfigurationDetailViewModel_ControllerTitle_Empty; 
      }      
    }

    /// <summary>
    /// Prerecording
    /// </summary>    
    public int PrerecordingInterval
    {
      get { return _prerecordingInterval; }
      [UsedImplicitly]
      set { SetProperty2(ref _prerecordingInterval, value); }
    }

    /// <summary>
    /// Event duration limit
    /// </summary>    
    public double MaxDuration
    {
      get { return _maxDuration; }
      [UsedImplicitly]
      set { SetProperty2(ref _maxDuration, value); }
    }

    /// <summary>
    /// Event size limit
    /// </summary>    
    public double MaxAmount
    {
      get { return _maxAmount; }
      [UsedImplicitly]
      set { SetProperty2(ref _maxAmount, value); }
    }

    public String Title
    {
      get { return _title; }
      [UsedImplicitly]
      set { SetProperty2(ref _title, value); }
    }

    private void ExecuteChangeControllerCommand()
    {
      // The selector receives a clone, not the current Controller instance, and Controller is
      // replaced only if the selection returns true. With no controller the selection starts from
      // null.
      var resource = Controller != null ? (IResource)((ICloneable)Controller).Clone() : null;
      if (Common.Utils.SelectRecordingProfileOrSchedule(ref resource))
      {
        Controller = resource;
      }
    }

    public void Load(ICSObject resource, ObjectResult response)
    {
      _resource = resource;
      var asRecordingConfiguration = (RecordingConfig)_resource;

      // Fields are assigned directly, not through the setters, so the Controller setter's
      // notifications and UpdateState do not run part way through loading.
      _title = asRecordingConfiguration.Title;
      _maxAmount = asRecordingConfiguration.MaxAmount;
      _maxDuration = asRecordingConfiguration.MaxDuration;
      _prerecordingInterval = asRecordingConfiguration.PrerecordingTime;

      // RecordingProfileId takes precedence over ScheduleId: with RecordingProfileId 5 and
      // ScheduleId 7 the controller is resource 5. Zero in both means no controller.
      if (asRecordingConfiguration.RecordingProfileId != 0)
      {
        _controller = Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(asRecordingConfiguration.RecordingProfileId);
      }
      else if (asRecordingConfiguration.ScheduleId != 0)
      {
        _controller = Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(asRecordingConfiguration.ScheduleId);
      }
      else
      {
        _controller = null;
      }

      // Change tracking is registered only after all fields hold the loaded values.
      TrackChanges(() => _title);
      TrackChanges(() => _maxAmount);
      TrackChanges(() => _maxDuration);
      TrackChanges(() => _prerecordingInterval);
      TrackChanges(() => _controller);

      UpdateState();
    }

    public void Save(ICSObject resource, UpdateRequest request)
    {
      var asRecordingConfiguration = (RecordingConfig)resource;

      asRecordingConfiguration.Title = Title;
      asRecordingConfiguration.MaxAmount = MaxAmount;
      asRecordingConfiguration.MaxDuration = MaxDuration;
      asRecordingConfiguration.PrerecordingTime = PrerecordingInterval;

      // A controller of any other type leaves both IDs as they were.
      switch (Controller.Type)
      {
        case ResourceType.RecordingProfile:
          asRecordingConfiguration.ScheduleId = 0;
          asRecordingConfiguration.RecordingProfileId = Controller.Id;
          break;
        case ResourceType.Schedule:
          asRecordingConfiguration.RecordingProfileId = 0;
          asRecordingConfiguration.ScheduleId = Controller.Id;
          break;
      }
    }

    [SuppressMessage("ReSharper", "RedundantCast")]
    bool IGarvanexPageViewModel.IsValid
    {
      // Exposes the base class IsValid through the IGarvanexPageViewModel interface.
      get { return base.IsValid; }
    }
  }
}
