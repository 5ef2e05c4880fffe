// Stand-in for the central server client library's UserFlags: account flags of a user.
using System;

namespace CentralServer
{
    [Flags]
    public enum UserFlags
    {
        CannotChangePassword = 0x1,
        Default = 0,
        MustChangePassword = 0x2,
        PasswordNeverExpires = 0x4,
    }
}
