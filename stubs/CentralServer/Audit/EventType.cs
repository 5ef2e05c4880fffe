// Stand-in for the central server client library's EventType: the kinds of audit journal records.
namespace CentralServer.Audit
{
    public enum EventType
    {
        Unknown = 0,
        UserLoggedIn = 1,
        UserLoggedOut = 2,
        LoginFailed = 3,
        ConfigurationChanged = 4,
        EventTested = 5,
        AccessGrantedEntranceRegistered = 6,
        AccessGrantedExitRegistered = 7,
        AccessGrantedParked = 8,
        AccessGrantedDoorNotOpened = 9,
        AccessGrantedDoorOpenedFromInside = 10,
        AccessGrantedDoorOpenedFromOutside = 11,
        AccessDeniedAntiPassback = 12,
        AccessDeniedIllegalToken = 13,
        AccessDeniedWrongTime = 14,
        IllegalTokenEntered = 15,
        PasswordChanged = 16,
    }
}
