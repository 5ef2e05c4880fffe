// Stands in for the central server client library's server error (CentralServer.CSException) and its texts.
using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>An error answered by the server; ErrorCode is its HRESULT-style code.</summary>
    public class CSException : Exception
    {
        public const int AccessDenied = unchecked((int)0x80F10005);
        public const int HostNotFound = unchecked((int)0x80F10002);
        public const int NotConnected = unchecked((int)0x80F10003);
        public const int Aborted = unchecked((int)0x80F10004);
        public const int PasswordChangeRequired = -2130313169;
        public const int PasswordChangeNotAllowed = unchecked((int)0x80F10006);
        public const int PasswordPolicyViolated = unchecked((int)0x80F10007);
        public const int ObjectNotFound = unchecked((int)0x80F10008);

        private static readonly Dictionary<int, string> Messages = new Dictionary<int, string>
        {
            { AccessDenied, "Access denied: the user name or password is not correct." },
            { HostNotFound, "The server cannot be reached: the host name is not known." },
            { NotConnected, "There is no connection to the server." },
            { Aborted, "The connection attempt was cancelled." },
            { PasswordChangeRequired, "The password must be changed before logging in." },
            { PasswordChangeNotAllowed, "The security policy does not allow this user to change the password." },
            { PasswordPolicyViolated, "The new password does not meet the password policy." },
            { ObjectNotFound, "The object does not exist on the server." }
        };

        public CSException(int errorCode)
            : base(GetErrorMessage(errorCode))
        {
            ErrorCode = errorCode;
            HResult = errorCode;
        }

        public int ErrorCode { get; private set; }

        public static string GetErrorMessage(int errorCode)
        {
            string message;
            return Messages.TryGetValue(errorCode, out message)
                ? message
                : string.Format("Server error 0x{0:X8}.", errorCode);
        }
    }
}
