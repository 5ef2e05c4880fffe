// Stand-in for the central server client library's CSException: an error the server answered with,
// carrying its HRESULT-style code (also the exception's HResult).
using System;
using System.Collections.Generic;

namespace CentralServer
{
    [Serializable]
    public class CSException : Exception
    {
        public CSException(int errorCode)
            : this(errorCode, GetErrorMessage(errorCode))
        {
        }

        public CSException(int errorCode, string message)
            : base(message)
        {
            HResult = errorCode;
        }

        public const int AccessDenied = ServerErrors.InvalidCredentials;
        public const int HostNotFound = ServerErrors.HostNotFound;
        public const int NotConnected = ServerErrors.NotConnected;
        public const int Aborted = ServerErrors.ConnectionAborted;
        public const int PasswordChangeRequired = ServerErrors.PasswordChangeRequired;
        public const int PasswordChangeNotAllowed = ServerErrors.PasswordChangeNotAllowed;
        public const int ObjectNotFound = ServerErrors.ObjectNotFound;

        public int ErrorCode
        {
            get { return HResult; }
        }

        public static string GetErrorMessage(int errorCode)
        {
            string text;
            if (Messages.TryGetValue(errorCode, out text))
                return text;
            return string.Format("Central server error 0x{0:X8}.", errorCode);
        }

        static readonly Dictionary<int, string> Messages = new Dictionary<int, string>
        {
            { ServerErrors.Success, "The operation completed successfully." },
            { ServerErrors.HostNotFound, "The server could not be found. Check the server name or address." },
            { ServerErrors.ConnectionRefused, "The server refused the connection. Check that the server is running and the port is right." },
            { ServerErrors.InvalidCredentials, "The user name or password is incorrect." },
            { ServerErrors.AccountDisabled, "The user account is disabled." },
            { ServerErrors.PasswordChangeRequired, "The password must be changed before logging in." },
            { ServerErrors.PasswordChangeNotAllowed, "The security policy does not allow this user to change the password." },
            { ServerErrors.PasswordPolicyViolation, "The new password does not meet the password policy." },
            { ServerErrors.NotConnected, "The connection to the server is closed." },
            { ServerErrors.ConnectionAborted, "The connection attempt was cancelled." },
            { ServerErrors.ObjectNotFound, "The object does not exist on the server." },
            { ServerErrors.DuplicateTitle, "An object of this type with the same name already exists." },
            { ServerErrors.InvalidArgument, "The request holds an invalid value." },
            { ServerErrors.AccessDenied, "The user has no permission for this operation." },
            { ServerErrors.SystemObject, "Built-in objects cannot be deleted." },
            { ServerErrors.DatabaseUpgradeRequired, "The configuration database must be upgraded." },
            { ServerErrors.InvalidFile, "The file is not a valid configuration or backup file." },
            { ServerErrors.NotLicensed, "The licence does not allow this operation." },
            { ServerErrors.HostUnreachable, "The host did not answer." },
            { ServerErrors.TooManySessions, "The user has reached the number of simultaneous logins the security policy allows." },
            { ServerErrors.NotSupported, "The server does not offer this function." },
        };
    }
}
