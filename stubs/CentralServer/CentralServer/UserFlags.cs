// Stands in for the central server client library's user flags (CentralServer.UserFlags).
using System;

namespace CentralServer
{
    [Flags]
    public enum UserFlags
    {
        Default = 0,
        MustChangePassword = 1,
        CannotChangePassword = 2,
        PasswordNeverExpires = 4
    }
}
