/*
 * Single-bit access flags; Read uses bit 0 like M1Read and ViewerAdminPrivileges.Login, so a mask
 * must be read against the enum it was built from.
 */
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    [DataContract]
    public enum ViewerAccessPrivilege : long
    {
        [EnumMember]
        Read = 0x1,

        [EnumMember]
        Write = 0x2,

        [EnumMember]
        EditTMFView = 0x40,

        [EnumMember]
        DeleteTMFView = 0x80,
    }
}
