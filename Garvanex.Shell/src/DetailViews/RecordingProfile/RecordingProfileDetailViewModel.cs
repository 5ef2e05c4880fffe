/*
 * Backs the detail page for a recording profile, mapping the stored video, audio and metadata
 * settings onto separate continuous and alert checkboxes. Load decodes the object's fields into
 * backing fields and Save encodes them back. While the user edits, the setters keep the checkbox
 * pairs consistent. Frame-rate limits use one number per mode: 0 means the stream is off, a
 * negative value means on without a limit, and a positive value is the limit itself. Continuous
 * and alert audio share one AudioEnabled flag and are told apart by AudioRecordingFlags.
 */
namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
  using Garvanex.Infrastructure.Annotations;
  using Garvanex.Shell.Properties;
  using CentralServer;
  using System.Diagnostics.CodeAnalysis;

  public class RecordingProfileDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
  {
    private double _alertFrameRateLimit;
    private double _continousFrameRateLimit;
    private bool _isAlertAudioStreamRecordingEnabled;
    private bool _isAlertLimitFrameRateEnabled;
    private bool _isAlertVideoSteamRecordingEnabled;
    private bool _isContinousAudioStreamEnabled;
    private bool _isContinousEventStreamEnabled;
    private bool _isContinousLimitFrameRateEnabled;
    private bool _isContinousMotionStreamEnabled;
    private bool _isContinousVcaStreamEnabled;
    private bool _isContinousVideoStreamRecordingEnabled;
    private bool _isDetectedMotionTriggersAlertEnabled;
    private int _postRecordingInterval;
    private ICSObject _resource;
    private string _title;
    public RecordingProfileDetailViewModel()
    {
      // CanAlertLimitFrameRateBeEnabled is computed and has no setter; it is registered here with
      // false.
      RegisterProperty((RecordingProfileDetailViewModel x) => x.CanAlertLimitFrameRateBeEnabled, false);

      AddValidationRule(() => Title,
        () => this,
        x => !string.IsNullOrWhiteSpace(x.Title),
        x => Resources.RecordingProfileDetailViewModel_TitleField_Error);
    }
    /// <summary>
    /// ContinousStreamFlags
    /// </summary>    
    public bool IsContinousVideoStreamRecordingEnabled
    {
      get { return _isContinousVideoStreamRecordingEnabled; }
      [UsedImplicitly]
      set { if (SetProperty2(ref _isContinousVideoStreamRecordingEnabled, value) && value) IsAlertVideoStreamRecordingEnabled = true; }
    }

    public bool CanAlertLimitFrameRateBeEnabled
    {
      // True only when alert video is on and either continuous video is off or continuous video
      // also has a limit. For example, alert on, continuous on and continuous limit off gives
      // false, while alert on with continuous off gives true.
      get { return IsAlertVideoStreamRecordingEnabled && (!IsContinousVideoStreamRecordingEnabled || IsContinousLimitFrameRateEnabled); }
    }

    /// <summary>
    /// ContinousStreamFlags
    /// </summary>    
    public bool IsContinousLimitFrameRateEnabled
    {
      get { return _isContinousLimitFrameRateEnabled; }
      [UsedImplicitly]
      set { if (SetProperty2(ref _isContinousLimitFrameRateEnabled, value) && !value) IsAlertLimitFrameRateEnabled = false; }
    }

    /// <summary>
    /// Continous StreamFrameRate
    /// </summary>    
    public double ContinousFrameRateLimit
    {
      get { return _continousFrameRateLimit; }
      [UsedImplicitly]
      set { SetProperty2(ref _continousFrameRateLimit, value); }
    }

    /// <summary>
    /// Continous StreamFlags
    /// </summary>    
    public bool IsContinousAudioStreamRecordingEnabled
    {
      get { return _isContinousAudioStreamEnabled; }
      [UsedImplicitly]
      set { if (SetProperty2(ref _isContinousAudioStreamEnabled, value) && value) IsAlertAudioStreamRecordingEnabled = true; }
    }
    /// <summary>
    /// Continous StreamFlags
    /// </summary>    
    public bool IsContinousMotionSteamRecordingEnabled
    {
      get { return _isContinousMotionStreamEnabled; }
      [UsedImplicitly]
      set { SetProperty2(ref _isContinousMotionStreamEnabled, value); }
    }

    /// <summary>
    /// Continous StreamFlags
    /// </summary>    
    public bool IsContinousEventStreamRecordingEnabled
    {
      get { return _isContinousEventStreamEnabled; }
      [UsedImplicitly]
      set { SetProperty2(ref _isContinousEventStreamEnabled, value); }
    }

    /// <summary>
    /// Continous StreamFlags
    /// </summary>    
    public bool IsContinousVcaStreamRecordingEnabled
    {
      get { return _isContinousVcaStreamEnabled; }
      [UsedImplicitly]
      set { SetProperty2(ref _isContinousVcaStreamEnabled, value); }
    }

    /// <summary>
    /// AlertStreamFlags
    /// </summary>    
    public bool IsAlertVideoStreamRecordingEnabled
    {
      get { return _isAlertVideoSteamRecordingEnabled; }
      [UsedImplicitly]
      set { SetProperty2(ref _isAlertVideoSteamRecordingEnabled, value); }
    }

    /// <summary>
    /// AlertStreamFlags
    /// </summary>    
    public bool IsAlertLimitFrameRateEnabled
    {
      get { return _isAlertLimitFrameRateEnabled; }
      [UsedImplicitly]
      set { SetProperty2(ref _isAlertLimitFrameRateEnabled, value); }
    }

    /// <summary>
    /// Alert StreamFrameRate
    /// </summary>    
    public double AlertFrameRateLimit
    {
      get { return _alertFrameRateLimit; }
      [UsedImplicitly]
      set { SetProperty2(ref _alertFrameRateLimit, value); }
    }

    /// <summary>
    /// Alert StreamFlags
    /// </summary>    
    public bool IsAlertAudioStreamRecordingEnabled
    {
      get { return _isAlertAudioStreamRecordingEnabled; }
      [UsedImplicitly]
      set { SetProperty2(ref _isAlertAudioStreamRecordingEnabled, value); }
    }

    /// <summary>
    /// Post-Recording time
    /// </summary>    
    public int PostRecordingInterval
    {
      get { return _postRecordingInterval; }
      [UsedImplicitly]
      set { SetProperty2(ref _postRecordingInterval, value); }
    }

    /// <summary>
    /// Use detected motiion as alert trigger
    /// </summary>    
    public bool IsDetectedMotionTriggersAlertEnabled
    {
      get { return _isDetectedMotionTriggersAlertEnabled; }
      [UsedImplicitly]
      set { SetProperty2(ref _isDetectedMotionTriggersAlertEnabled, value); }
    }

    public string Title
    {
      get { return _title; }
      [UsedImplicitly]
      set { SetProperty2(ref _title, value); }
    }

    public void Load(ICSObject resource, ObjectResult response)
    {
      _resource = resource;
      var asRecordingProfile = (RecordingProfile)_resource;
      // Fields are assigned directly, so the setter rules above do not run during loading. For
      // example, a loaded continuous video flag does not force alert video on here.
      _title = asRecordingProfile.Title;
      // A VideoFrameRateLimit of -1 loads as continuous video on with no limit, 15 as on with
      // limit 15, and 0 as off. The limit field falls back to 10 whenever the stored value is not
      // positive.
      _isContinousVideoStreamRecordingEnabled = asRecordingProfile.VideoEnabled &&
                                                asRecordingProfile.VideoFrameRateLimit != 0;
      _isContinousLimitFrameRateEnabled = asRecordingProfile.VideoEnabled &&
                                          asRecordingProfile.VideoFrameRateLimit > 0;
      _continousFrameRateLimit = asRecordingProfile.VideoFrameRateLimit > 0
                                 ? asRecordingProfile.VideoFrameRateLimit : 10;
      // Continuous audio is on only when audio is enabled and the Alert flag is absent, while
      // alert audio is on whenever audio is enabled at all.
      _isContinousAudioStreamEnabled = asRecordingProfile.AudioEnabled &&
                                       !asRecordingProfile.AudioRecordingFlags.HasFlag(RecordingModeFlags.Alert);
      _isContinousMotionStreamEnabled = asRecordingProfile.VideoMotionEnabled;
      _isContinousEventStreamEnabled = asRecordingProfile.EventEnabled;
      _isContinousVcaStreamEnabled = asRecordingProfile.VideoMetaEnabled;

      // Alert video is decoded from AlertVideoFrameRateLimit with the same 0, negative and
      // positive rules as continuous video, including the fallback limit of 10.
      _isAlertVideoSteamRecordingEnabled = asRecordingProfile.VideoEnabled && 
                                           asRecordingProfile.AlertVideoFrameRateLimit != 0;
      _isAlertLimitFrameRateEnabled = asRecordingProfile.VideoEnabled && 
                                      asRecordingProfile.AlertVideoFrameRateLimit > 0;
      _alertFrameRateLimit = asRecordingProfile.AlertVideoFrameRateLimit > 0
                             ? asRecordingProfile.AlertVideoFrameRateLimit : 10;
      _isAlertAudioStreamRecordingEnabled = asRecordingProfile.AudioEnabled;
      _postRecordingInterval = asRecordingProfile.PostAlertInterval;
      _isDetectedMotionTriggersAlertEnabled = asRecordingProfile.AlertOnMotion;

      // Change tracking is registered only after every field holds its loaded value.
      TrackChanges(() => _title);
      TrackChanges(() => _isContinousVideoStreamRecordingEnabled);
      TrackChanges(() => _isContinousLimitFrameRateEnabled);
      TrackChanges(() => _continousFrameRateLimit);
      TrackChanges(() => _isContinousAudioStreamEnabled);
      TrackChanges(() => _isContinousMotionStreamEnabled);
      TrackChanges(() => _isContinousEventStreamEnabled);
      TrackChanges(() => _isContinousVcaStreamEnabled);
      TrackChanges(() => _isAlertLimitFrameRateEnabled);
      TrackChanges(() => _isAlertVideoSteamRecordingEnabled);
      TrackChanges(() => _alertFrameRateLimit);
      TrackChanges(() => _isAlertAudioStreamRecordingEnabled);
      TrackChanges(() => _postRecordingInterval);
      TrackChanges(() => _isDetectedMotionTriggersAlertEnabled);

      UpdateState();
    }

    public void Save(ICSObject resource, UpdateRequest request)
    {
      var asRecordingProfile = (RecordingProfile) resource;

      asRecordingProfile.Title = _title;
      // Video and audio are stored as enabled if either the continuous or the alert mode wants
      // them.
      asRecordingProfile.VideoEnabled = IsContinousVideoStreamRecordingEnabled ||
                                        IsAlertVideoStreamRecordingEnabled;
      asRecordingProfile.AudioEnabled = IsContinousAudioStreamRecordingEnabled ||
                                        IsAlertAudioStreamRecordingEnabled;
      // Encodes the three states back into one number. Off gives 0, on without a limit gives -1,
      // and on with a limit gives ContinousFrameRateLimit, e.g. 15.
      asRecordingProfile.VideoFrameRateLimit = !IsContinousVideoStreamRecordingEnabled 
                                               ? 0 
                                               : !IsContinousLimitFrameRateEnabled 
                                                 ? -1 
                                                 : ContinousFrameRateLimit;
      asRecordingProfile.VideoMotionEnabled = IsContinousMotionSteamRecordingEnabled;
      asRecordingProfile.EventEnabled = IsContinousEventStreamRecordingEnabled;
      asRecordingProfile.VideoMetaEnabled = IsContinousVcaStreamRecordingEnabled;
      asRecordingProfile.AlertVideoFrameRateLimit = !IsAlertVideoStreamRecordingEnabled 
                                                    ? 0 
                                                    : !IsAlertLimitFrameRateEnabled 
                                                      ? -1 
                                                      : AlertFrameRateLimit;
      // Alert is stored only for alert-only audio, so the state survives a reload. Alert only
      // saves AudioEnabled true with Alert and reloads as continuous off, alert on. Continuous on
      // saves Disabled and reloads as continuous on, alert on.
      asRecordingProfile.AudioRecordingFlags = IsAlertAudioStreamRecordingEnabled && !IsContinousAudioStreamRecordingEnabled 
                                                 ? RecordingModeFlags.Alert 
                                                 : RecordingModeFlags.Disabled;
      asRecordingProfile.PostAlertInterval = PostRecordingInterval;
      asRecordingProfile.AlertOnMotion = IsDetectedMotionTriggersAlertEnabled;
    }

    [SuppressMessage("ReSharper", "RedundantCast")]
    bool IGarvanexPageViewModel.IsValid
    {
      // Exposes the base class IsValid through the IGarvanexPageViewModel interface.
      get { return base.IsValid; }
    }
  }
}
