// Stand-in for the central server's error codes (HRESULT-style) used by the stand-in and its messages.
namespace CentralServer
{
    public static class ServerErrors
    {
        public const int Success = 0;
        public const int HostNotFound = unchecked((int)0x80072AF9);
        public const int ConnectionRefused = unchecked((int)0x8007274D);
        public const int InvalidCredentials = unchecked((int)0x81060005);
        public const int AccountDisabled = unchecked((int)0x81060006);
        public const int PasswordChangeNotAllowed = unchecked((int)0x81060030);
        public const int PasswordPolicyViolation = unchecked((int)0x81060031);
        public const int PasswordChangeRequired = unchecked((int)0x8106002F);
        public const int NotConnected = unchecked((int)0x81060010);
        public const int ConnectionAborted = unchecked((int)0x81060011);
        public const int ObjectNotFound = unchecked((int)0x81360002);
        public const int DuplicateTitle = unchecked((int)0x81360003);
        public const int InvalidArgument = unchecked((int)0x80070057);
        public const int AccessDenied = unchecked((int)0x80070005);
        public const int SystemObject = unchecked((int)0x81360004);
        public const int DatabaseUpgradeRequired = unchecked((int)0x8136001B);
        public const int InvalidFile = unchecked((int)0x8136001C);
        public const int HostUnreachable = unchecked((int)0x800704D0);
        public const int TooManySessions = unchecked((int)0x81060012);
        public const int NotSupported = unchecked((int)0x80004001);
        public const int NotLicensed = unchecked((int)0x81360020);
    }
}
