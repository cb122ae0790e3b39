/*
 * Flag bits for a user's status, which combine by bitwise OR.
 */
using System;

namespace VELTATIA.TRS.Viewer.Entity
{
    [Flags]
    public enum UserStatus
    {
        Deactivated = 0x1,

        PasswordNeverExpires = 0x2,
    }
}
