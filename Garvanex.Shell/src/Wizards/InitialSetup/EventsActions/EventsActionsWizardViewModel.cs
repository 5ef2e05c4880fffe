/*
 * Collects a few event-to-action choices in the initial setup wizard and, when confirmed, turns
 * each enabled choice into new EventActionRule rows in a shared CsObjectDataSet. Four boolean
 * toggles are bound directly. The two email toggles also need an email action, which is picked
 * through Utils.SelectAction into a field and shown through computed image and title properties.
 * Validation rules tie each enabled email toggle to a chosen action, and ExecuteOkCommand checks
 * them before adding any rows. The dialog then closes with true; the configurator command takes
 * the same path after setting IsOpenConfigurator on the result.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.Config;
using Garvanex.Data.Local;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions
{
  /// <summary>Модель представления для диалогового окна мастера параметров событий и тревог.</summary>
  public class EventsActionsWizardViewModel : DialogViewModel
  {
    #region Fields
    /// <summary>
    /// The data set that supplies events, actions, channels and servers, and that receives the new
    /// rules; ExecuteOkCommand adds rows to it directly.
    /// </summary>
    private readonly CsObjectDataSet _dataSet;

    /// <summary>
    /// Email action chosen for archive recording errors; it starts as
    /// ServerModelHelpers.NoneResource and is replaced by reference in Utils.SelectAction.
    /// </summary>
    private IResource _emailNotificationOnArchiveRecordingErrorAction;
    /// <summary>
    /// Email action chosen for video loss; it follows the same lifecycle as the recording-error
    /// action above.
    /// </summary>
    private IResource _emailNotificationOnVideoLostAction;

    /// <summary>
    /// Each toggle below only decides whether its block in ExecuteOkCommand runs; none of them is
    /// read anywhere else except by the validation rules.
    /// </summary>
    private bool _isEmailNotificationOnArchiveRecordingErrorEnabled;
    private bool _isEmailNotificationOnVideoLostEnabled;
    private bool _isGenerateWarningOnMotionDetectedEnabled;
    private bool _isGenerateWarningOnVideoLostEnabled;
    #endregion

    #region  Constructors
    /// <summary>Инициализирует новый экземпляр <see cref="EventsActionsWizardViewModel"/>.</summary>
    public EventsActionsWizardViewModel(CsObjectDataSet dataSet)
    {
      // A null argument gives an empty data set, so every lookup in ExecuteOkCommand finds nothing
      // and OK adds no rules instead of throwing.
      _dataSet = dataSet ?? new CsObjectDataSet();

      /* Commands */
      ChangeEmailActionForVideoLostCommand = new HardCommand(ExecuteChangeEmailActionForVideoLostCommand);
      RegisterCommand(ChangeEmailActionForVideoLostCommand);

      ChangeEmailActionForArchiveRecordingErrorCommand = new HardCommand(ExecuteChangeEmailActionForArchiveRecordingErrorCommand);
      RegisterCommand(ChangeEmailActionForArchiveRecordingErrorCommand);

      RunConfiguratorCommand = new HardCommand(ExecuteRunConfiguratorCommand);
      RegisterCommand(RunConfiguratorCommand);

      // OK is built with a can-execute check, unlike the other commands, but that check always
      // returns true.
      OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
      RegisterCommand(OkCommand);

      CancelCommand = new HardCommand(ExecuteCancelCommand);
      RegisterCommand(CancelCommand);

      /* Property */
      RegisterProperty<EventsActionsWizardViewModel, Image>(x => x.EmailNotificationOnVideoLostActionImage);
      RegisterProperty<EventsActionsWizardViewModel, string>(x => x.EmailNotificationOnVideoLostActionTitle);
      RegisterProperty<EventsActionsWizardViewModel, Image>(x => x.EmailNotificationOnArchiveRecordingErrorActionImage);
      RegisterProperty<EventsActionsWizardViewModel, string>(x => x.EmailNotificationOnArchiveRecordingErrorActionTitle);
      // EmailActionCount is registered like the other computed properties, so it is refreshed
      // together with them after an action is selected.
      RegisterProperty<EventsActionsWizardViewModel, int>(x => x.EmailActionCount);

      /* Validation rules */
      AddValidationRule<EventsActionsWizardViewModel, string>(                                                                             
        () => EmailNotificationOnVideoLostActionTitle,
        () => this,
        x => !x.IsEmailNotificationOnVideoLostEnabled || !x._emailNotificationOnVideoLostAction.IsNullOrNone(),
        x => Resources.EventsActionsWizardViewModel_EMailNotificationField_Error);

      // Like the video-lost rule above, this passes when the toggle is off or a real action is
      // chosen. For example, the toggle on with the field still NoneResource fails and shows the
      // error text on the title field.
      AddValidationRule<EventsActionsWizardViewModel, string>(
        () => EmailNotificationOnArchiveRecordingErrorActionTitle,
        () => this,
        x => !x.IsEmailNotificationOnArchiveRecordingErrorEnabled || !x._emailNotificationOnArchiveRecordingErrorAction.IsNullOrNone(),
        x => Resources.EventsActionsWizardViewModel_EMailNotificationField_Error);

      /* Members */
      _emailNotificationOnVideoLostAction = ServerModelHelpers.NoneResource;
      // Both actions start as the None resource rather than null, so the validation rules fail
      // while a toggle is on and nothing has been picked yet.
      _emailNotificationOnArchiveRecordingErrorAction = ServerModelHelpers.NoneResource;

      /* Result */
      Result = new EventActionsWizardViewDialogResult();
    }
    #endregion

    #region  Properties        
    /// <summary>Возвращает или задает количество действий.</summary>
    public int EmailActionCount
    {
      // Recomputed on every read by counting the data set's actions of type Email; an empty data
      // set gives 0.
      get { return _dataSet.Actions.Count(x => x.CsObject.ActionType == ActionTypes.Email); }
    }      

    #region EmailNotificationOnVideoLostActionImage
    /// <summary>Возвращает или задает image-представление объекта.</summary>
    public Image EmailNotificationOnVideoLostActionImage
    {
      // Returns null both for null and for NoneResource, so no icon is shown until a real action
      // is chosen.
      get { return !_emailNotificationOnVideoLostAction.IsNullOrNone() ? ImageHelper.GetImage16(_emailNotificationOnVideoLostAction) : null; }
    }
    #endregion

    #region EmailNotificationOnVideoLostActionTitle
    /// <summary>Возвращает или задает текстовое представление объекта.</summary>
    public string EmailNotificationOnVideoLostActionTitle
    {
      // The fallback text appears only when the field is null; NoneResource, the starting value,
      // still goes through GetDisplayTitle.
      get { return _emailNotificationOnVideoLostAction != null ? _emailNotificationOnVideoLostAction.GetDisplayTitle() : Resources.EventsActionsWizardViewModel_VideoLost_ActionTitle_Empty; }
    }
    #endregion

    #region EmailNotificationOnArchiveRecordingErrorActionImage
    /// <summary>Возвращает или задает image-представление объекта.</summary>
    public Image EmailNotificationOnArchiveRecordingErrorActionImage
    {
      // Same rule as the video-loss image: an icon only for a real action.
      get { return !_emailNotificationOnArchiveRecordingErrorAction.IsNullOrNone() ? ImageHelper.GetImage16(_emailNotificationOnArchiveRecordingErrorAction) : null; }
    }
    #endregion

    #region EmailNotificationOnArchiveRecordingErrorActionTitle
    /// <summary>Возвращает или задает текстовое представление объекта.</summary>
    public string EmailNotificationOnArchiveRecordingErrorActionTitle
    {
      // Same null-only fallback as the video-loss title, using the recording-error text.
      get { return _emailNotificationOnArchiveRecordingErrorAction != null ? _emailNotificationOnArchiveRecordingErrorAction.GetDisplayTitle() : Resources.EventsActionsWizardViewModel_RecordingError_ActionTitle_Empty; }
    }
    #endregion

    #region IsEmailNotificationOnVideoLostEnabled
    /// <summary>Возвращает или задает значение, показывающее, включено ли отправление по e-Mail уведомления о потере видеосигнала.</summary>
    public bool IsEmailNotificationOnVideoLostEnabled
    {
      get { return _isEmailNotificationOnVideoLostEnabled; }
      [UsedImplicitly]
      set { SetProperty(ref _isEmailNotificationOnVideoLostEnabled, value); }
    }
    #endregion

    #region IsGenerateWarningOnVideoLostEnabled
    /// <summary>Возвращает или задает значение, показывающее, включена ли генерация тревожного сообщения о потере видеосигнала.</summary>
    public bool IsGenerateWarningOnVideoLostEnabled
    {
      get { return _isGenerateWarningOnVideoLostEnabled; }
      [UsedImplicitly]
      set { SetProperty(ref _isGenerateWarningOnVideoLostEnabled, value); }
    }
    #endregion

    #region IsEmailNotificationOnArchiveRecordingErrorEnabled
    /// <summary>Возвращает или задает значение, показывающее, включено ли отправление по e-Mail уведомления об ошибке записи.</summary>
    public bool IsEmailNotificationOnArchiveRecordingErrorEnabled
    {
      get { return _isEmailNotificationOnArchiveRecordingErrorEnabled; }
      [UsedImplicitly]
      set { SetProperty(ref _isEmailNotificationOnArchiveRecordingErrorEnabled, value); }
    }
    #endregion

    #region IsGenerateWarningOnMotionDetectedEnabled
    /// <summary>Возвращает или задает значение, показывающее, включена ли генерация тревожного сообщения об обнаружении движения.</summary>
    public bool IsGenerateWarningOnMotionDetectedEnabled
    {
      get { return _isGenerateWarningOnMotionDetectedEnabled; }
      [UsedImplicitly]
      set { SetProperty(ref _isGenerateWarningOnMotionDetectedEnabled, value); }
    }
    #endregion
    #endregion       

    #region  Commands
    #region ChangeEmailActionForVideoLostCommand

    /// <summary>Команда изменения цели события потери видеопотока с камеры.</summary>
    public ICommand ChangeEmailActionForVideoLostCommand { get; private set; }

    /// <summary>
    /// Uses the same selector as the recording-error command, but writes into the video-loss field.
    /// </summary>
    private void ExecuteChangeEmailActionForVideoLostCommand()
    {
      // The field is passed by reference so the selector can replace it; the computed image and
      // title read it again afterward.
      Utils.SelectAction(ActionTypes.Email, _dataSet, ref _emailNotificationOnVideoLostAction);
      // The image, title and count properties have no setters that could raise a change notice, so
      // this call follows each selection.
      NotifyProperties();
    }
    #endregion

    #region ChangeEmailActionForArchiveRecordingErrorCommand

    /// <summary>Команда изменения цели события ошибки записи видео/аудио в архив.</summary>
    public ICommand ChangeEmailActionForArchiveRecordingErrorCommand { get; private set; }

    private void ExecuteChangeEmailActionForArchiveRecordingErrorCommand()
    {
      Utils.SelectAction(ActionTypes.Email, _dataSet, ref _emailNotificationOnArchiveRecordingErrorAction);
      NotifyProperties();
    }
    #endregion

    #region RunConfiguratorCommand

    /// <summary>Команда открытия узла менеджера конфигурации основного окна.</summary>
    public ICommand RunConfiguratorCommand { get; private set; }

    /// <summary>
    /// Marks the result and then runs the normal OK path, so the chosen rules are still validated
    /// and added before the dialog closes.
    /// </summary>
    private void ExecuteRunConfiguratorCommand()
    {
      ((EventActionsWizardViewDialogResult) Result).IsOpenConfigurator = true;
      // If validation fails here, the dialog stays open and IsOpenConfigurator is already true on
      // the result.
      ExecuteOkCommand();
    }
    #endregion

    #region OkCommand

    /// <summary>Команда принятия изменений.</summary>
    public ICommand OkCommand { get; private set; }

    private void ExecuteOkCommand()
    {
      // Validation has to run before any rows are added: an enabled email toggle whose action is
      // still None would otherwise match no action by Id, or match the None resource.
      if (!Validate())
      {
        RaiseValidationError();
        // Returns without adding any rules or closing the dialog.
        return;
      }

      #region [.EmailNotificationOnVideoLost.]
      // Adds one rule for each media-device channel that has a nonzero ServerId; the rule sends
      // the video-loss event to the chosen email action.
      if (IsEmailNotificationOnVideoLostEnabled)
      {
        // SingleOrDefault returns null when nothing matches and throws when more than one event or
        // action matches.
        var eventObject = _dataSet.Events.Select(x => x.CsObject).SingleOrDefault(x => x.EventType == EventTypes.VideoLost);
        // The chosen action is matched by Id against the data set's actions; an action missing
        // from the set yields null, and the whole block is skipped.
        var actionObject = _dataSet.Actions.Select(x => x.CsObject).SingleOrDefault(x => x.Id == _emailNotificationOnVideoLostAction.Id);
        // Channels with ServerId 0 are left out. For example, three media-device channels, one of
        // them with ServerId 0, give two rules.
        var eventSource = _dataSet.Channels.Select(x => x.CsObject)
                                           .Where(x => x.Type == ResourceType.MediaDevice)
                                           .Where(x => x.ServerId != 0);

        // When the event type or the action is missing, nothing is added for this toggle and the
        // other blocks still run.
        if (eventObject != null && actionObject != null)
        {
          foreach (var resourceObject in eventSource)
          {
            // Each rule takes a fresh Id from the session's object factory. For email rules the
            // target is the action's own TargetId, not the channel.
            var eventActionRuleObject = new EventActionRule
                                        {
                                          Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                                          ServerId = resourceObject.ServerId,
                                          SourceId = resourceObject.Id,
                                          TargetId = actionObject.TargetId,
                                          EventId = eventObject.Id,
                                          ActionId = actionObject.Id,
                                          Enabled = true

                                        };
            // The rule is added straight to the shared data set; closing with Cancel later does
            // not remove it.
            _dataSet.EventActionRules.Add(new CsObjectRow<EventActionRule>(eventActionRuleObject));
          }
        }
      }
      #endregion
      
      #region [.GenerateWarningOnVideoLost.]
      // Uses the system GenerateEvent action with TargetId 0; its rules point the target back at
      // the channel itself.
      if (IsGenerateWarningOnVideoLostEnabled)
      {
        var eventObject = _dataSet.Events.Select(x => x.CsObject).SingleOrDefault(x => x.EventType == EventTypes.VideoLost);
        // The action must be a system object of type GenerateEvent with TargetId 0; if there are
        // none, no warning rules are made.
        var actionObject = _dataSet.Actions.Select(x => x.CsObject).SingleOrDefault(x => x.ActionType == ActionTypes.GenerateEvent
                                                                                       && x.TargetId == 0
                                                                                       && x.IsSystemObject);
        var eventSource = _dataSet.Channels.Select(x => x.CsObject)
                                           .Where(x => x.Type == ResourceType.MediaDevice)
                                           .Where(x => x.ServerId != 0);

        if (eventObject != null && actionObject != null)
        {
          foreach (var resourceObject in eventSource)
          {
            // Unlike the email rules, TargetId is the source channel's Id, so the warning is
            // raised on the same channel that lost video.
            var eventActionRuleObject = new EventActionRule
                                        {
                                          Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                                          ServerId = resourceObject.ServerId,
                                          SourceId = resourceObject.Id,
                                          TargetId = resourceObject.Id,
                                          EventId = eventObject.Id,
                                          ActionId = actionObject.Id,
                                          Enabled = true
                                        };
            _dataSet.EventActionRules.Add(new CsObjectRow<EventActionRule>(eventActionRuleObject));
          }
        }
      }
      #endregion
      
      #region [.GenerateWarningOnMotionDetected.]
      // Same structure as the video-loss warning, keyed to the MotionDetectionVA event type.
      if (IsGenerateWarningOnMotionDetectedEnabled)
      {
        var eventObject = _dataSet.Events.Select(x => x.CsObject).SingleOrDefault(x => x.EventType == EventTypes.MotionDetectionVA);
        var actionObject = _dataSet.Actions.Select(x => x.CsObject).SingleOrDefault(x => x.ActionType == ActionTypes.GenerateEvent
                                                                                       && x.TargetId == 0
                                                                                       && x.IsSystemObject);
        // The same channel filter applies: media devices bound to a nonzero server.
        var eventSource = _dataSet.Channels.Select(x => x.CsObject)
                                           .Where(x => x.Type == ResourceType.MediaDevice)
                                           .Where(x => x.ServerId != 0);

        if (eventObject != null && actionObject != null)
        {
          foreach (var resourceObject in eventSource)
          {
            var eventActionRuleObject = new EventActionRule
                                        {
                                          Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                                          ServerId = resourceObject.ServerId,
                                          SourceId = resourceObject.Id,
                                          TargetId = resourceObject.Id,
                                          EventId = eventObject.Id,
                                          ActionId = actionObject.Id,
                                          Enabled = true
                                        };
            _dataSet.EventActionRules.Add(new CsObjectRow<EventActionRule>(eventActionRuleObject));
          }
        }
      }
      #endregion

      #region [.EmailNotificationOnArchiveRecordingError.]
      // Sources here are servers, not channels: one rule per server of type ArchiveMediaServer.
      if (IsEmailNotificationOnArchiveRecordingErrorEnabled)
      {
        var eventObject = _dataSet.Events.Select(x => x.CsObject).SingleOrDefault(x => x.EventType == EventTypes.RecordingError);
        var actionObject = _dataSet.Actions.Select(x => x.CsObject).SingleOrDefault(x => x.Id == _emailNotificationOnArchiveRecordingErrorAction.Id);
        // No ServerId filter is applied here; each matching server is used as it stands.
        var eventSource = _dataSet.Servers.Select(x => x.CsObject)
                                          .Where(x => x.Type == ResourceType.ArchiveMediaServer);

        if (eventObject != null && actionObject != null)
        {
          foreach (var resourceObject in eventSource)
          {
            // For a server source, ServerId and SourceId are both the server's own Id, and the
            // target comes from the chosen email action.
            var eventActionRuleObject = new EventActionRule
                                        {
                                          Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                                          ServerId = resourceObject.Id,
                                          SourceId = resourceObject.Id,
                                          TargetId = actionObject.TargetId,
                                          EventId = eventObject.Id,
                                          ActionId = actionObject.Id,
                                          Enabled = true
                                        };
            _dataSet.EventActionRules.Add(new CsObjectRow<EventActionRule>(eventActionRuleObject));
          }
        }
      }
      #endregion

      // Reached only after validation passed; the four blocks above run in a fixed order, and any
      // of them may add zero rows.
      Close(true);
    }

    /// <summary>
    /// Always true; invalid input is caught inside ExecuteOkCommand, which raises the validation
    /// error instead of disabling the button.
    /// </summary>
    private bool CanExecuteOkCommand()
    {
      return true;
    }
    #endregion

    #region CancelCommand

    /// <summary>Команда отмены изменений.</summary>
    public ICommand CancelCommand { get; private set; }

    /// <summary>
    /// Closes with false and adds nothing; rules from an earlier OK attempt that was stopped by
    /// validation do not exist, because validation runs before any row is added.
    /// </summary>
    private void ExecuteCancelCommand()
    {
      Close(false);
    }
    #endregion
    #endregion
  }
}
