// Stand-in for the central server client library's ActionTypes: the kinds of actions an event-action rule can run.
// The PTZ-preset action is named three ways (the action editor, its page, its target table
// ServerModelHelpers.ActionTypeMap): one value. So are the other actions the editor (ActionViewModel) and the page
// (the kind its constructor passes, which it saves) name differently: digital output, bookmark, external service,
// highlight on map, popup object, send event to client. The mail action too: the mail page saves SendMail, the quick
// setup lists and creates its e-mail actions as Email, and ActionTypeMap gives SendEmail (SendEmailWithSnapshot for
// mail with a snapshot) its mail-server target. Where names share a value, their order makes Mono name it as the
// action editor does.
namespace CentralServer
{
    public enum ActionTypes
    {
        Unknown = 0,
        ActivatePTZPreset = ActivatePtzPreset,
        ActivatePtzPreset = 2,
        MoveToPreset = ActivatePtzPreset,
        ActivateRecordingProfile = 3,
        ActivateSubStreamRecordingProfile = 4,
        CameraRecord = 5,
        CloseDoor = 6,
        CloseRelay = 7,
        ControlDigitalOutput = 10,
        DigitalOutputControl = ControlDigitalOutput,
        CreateBookmark = 11,
        CreateDocumentBookmarkAuto = CreateBookmark,
        DisplayOnVideowall = 15,
        ExternalService = 17,
        CodeExternalService = ExternalService,
        FireUserEvent = 18,
        FreezeMotion = 19,
        GenerateEvent = 20,
        HightlightOnMap = HighlightOnMap,
        HighlightOnMap = 21,
        MovePtz = 23,
        OpenDoor = 25,
        OpenRelay = 26,
        PlayRepeatedSound = 27,
        PlaySound = 28,
        PopupObject = 29,
        CynotecPopupObject = PopupObject,
        ResumeActive = 30,
        ResumeMotion = 31,
        RunProgram = 32,
        CodeSendEventToClient = SendEventToClient,
        SendEventToClient = 35,
        SendHttpRequest = 36,
        Email = SendMail,
        SendMail = 37,
        SendEmail = SendMail,
        SendEmailWithSnapshot = SendMailAndSnapshot,
        SendMailAndSnapshot = 38,
        SnmpSet = 39,
        SnmpTrap = 40,
        SnoozeActiveForAWhile = 41,
        StartPtz = 42,
        StopPtz = 43,
        ToggleRelay = 44,
        WriteToApplicationLog = 45,
        WriteToAuditLog = 46,
    }
}
